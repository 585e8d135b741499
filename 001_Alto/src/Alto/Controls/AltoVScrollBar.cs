/*
 * A custom-drawn vertical scroll bar for WinForms that paints an up-arrow triangle, a track with a
 * proportional thumb, and a down-arrow triangle, each arrow ARROW_HEIGHT pixels tall at one end.
 * Two pieces of state are kept in step: m_value and m_thumbTop, the thumb's pixel offset below the
 * up arrow. Assigning Value computes the thumb position from the value. Arrow clicks, thumb drags
 * and timer-driven track presses move the thumb in pixels and derive m_value from it. Mouse
 * handlers record a ButtonState that the draw methods read to pick colors, call Refresh to
 * repaint, and raise ValueChanged and Scroll after a move.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class AltoVScrollBar : UserControl
    {
        /// <summary>
        /// Hover and press state shared by the mouse handlers and the draw methods. DrawUpArrow,
        /// DrawDownArrow and DrawThumb pick their brush from it, and mouse up or mouse leave resets
        /// it to None.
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
            ThumbMoved,
            TrackPressed
        }

        /// <summary>
        /// Decided once per track press in OnMouseDown. Each timer tick moves the thumb only this
        /// way, and Stop makes the tick return without changing anything.
        /// </summary>
        private enum TrackPrssedDirection
        {
            Stop,
            Up,
            Down
        }

        /// <summary>
        /// Signature of GetBackColor, whose result OnPaint clears the control with before drawing.
        /// </summary>
        public delegate Color AltoVScrollBarGetColorEventHandling(AltoVScrollBar sender);
        private Color m_arrowNormalColor = Colors.ScrollButtonNormal;
        private Color m_arrowHoverColor = Colors.ScrollButtonHot;
        private Color m_arrowPressedColor = Colors.ScrollButtonPressed;

        private Color m_thumbNormalColor = Colors.ScrollThumbNormal;
        private Color m_thumbMovedColor = Colors.ScrollThumbMove;
        private Color m_trackColor = Colors.ScrollBarTrack;

        /// <summary>
        /// Used twice: as the share of m_maximum that the thumb height covers, and as the amount
        /// taken off m_maximum to get the highest reachable value. With maximum 100 and largeChange
        /// 10, Value tops out at 90.
        /// </summary>
        private int m_largeChange = 10;
        private int m_smallChange = 1;
        private int m_minimum;
        private int m_maximum = 100;
        private int m_value;
        /// <summary>
        /// Distance in pixels from the thumb's top edge to where the press landed. MoveThumb
        /// subtracts it so the thumb keeps its grip point instead of jumping its top to the cursor.
        /// </summary>
        private int m_clickPoint;
        /// <summary>
        /// Thumb top in pixels measured from the start of the track, kept within 0..maxTop by every
        /// code path that moves it. Add ARROW_HEIGHT to get client coordinates.
        /// </summary>
        private int m_thumbTop;
        /// <summary>
        /// Floor applied by GetThumbHeight, so a large range cannot shrink the thumb to nothing.
        /// </summary>
        private int m_minimumThumbHeight = 1;   // in pixels

        /// <summary>
        /// Height of each arrow zone. The track is Height minus twice this, so a 116-pixel control
        /// has a 100-pixel track.
        /// </summary>
        private const int ARROW_HEIGHT = 8;
        private const int DISABLED_ARROW_ALPHA = 64;
        private const int DISABLED_THUMB_ALPHA = 16;

        /// <summary>
        /// Set when a press lands inside the thumb. The next mouse move turns on m_bThumbDragging,
        /// and OnMouseUp clears both.
        /// </summary>
        private bool m_bThumbDown;
        private bool m_bThumbDragging;

        private ButtonState m_buttonState;

        /// <summary>
        /// Runs only while the track is held down, firing every 5 ms and driving m_timer_Tick.
        /// </summary>
        private System.Windows.Forms.Timer m_timer = new Timer();
        /// <summary>
        /// Client Y of the track press, refreshed from the cursor on every tick.
        /// </summary>
        private int m_trackDestinationPoint;
        private TrackPrssedDirection m_trackPressedDirection;

        private System.ComponentModel.IContainer components = null;

        public event EventHandler Scroll;
        public event EventHandler ValueChanged;
        public event AltoVScrollBarGetColorEventHandling GetBackColor;

        /// <summary>
        /// The setter stores the value and repaints. m_thumbTop keeps its pixel position until
        /// Value is next assigned, so only the thumb height reflects the change at once.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int LargeChange
        {
            get
            {
                return (m_largeChange);
            }

            set
            {
                m_largeChange = value;
                Refresh();
            }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int SmallChange
        {
            get
            {
                return (m_smallChange);
            }

            set
            {
                m_smallChange = value;
                Refresh();
            }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Minimum
        {
            get
            {
                return (m_minimum);
            }

            set
            {
                m_minimum = value;
                Refresh();
            }
        }

        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Maximum
        {
            get
            {
                return (m_maximum);
            }

            set
            {
                m_maximum = value;
                Refresh();
            }
        }

        /// <summary>
        /// The setter clamps the value to minimum..maximum-largeChange, then maps it linearly onto
        /// 0..maxTop. Take Height 116, min 0, max 100 and largeChange 10: the track is 100, the
        /// thumb 10, maxTop 90 and the range 90. Value 45 then gives fraction 0.5 and m_thumbTop
        /// 45. The lower bound is applied first, so if maximum-largeChange is below minimum, the
        /// upper clamp wins.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int Value
        {
            get
            {
                return (m_value);
            }

            set
            {
                m_value = value;

                if (m_value < m_minimum)
                    m_value = m_minimum;

                int maxVal = m_maximum - m_largeChange;

                if (m_value > maxVal)
                    m_value = maxVal;

                int trackSize = Height - ARROW_HEIGHT * 2;
                int thumbSize = GetThumbHeight();
                int maxTop = trackSize - thumbSize;
                int range = maxVal - m_minimum;
                float fraction = 0;

                // A zero range leaves the fraction at 0, which parks the thumb at the top and
                // avoids dividing by zero.
                if (range != 0)
                    fraction = (float)(m_value - m_minimum) / (float)range;

                m_thumbTop = (int)(fraction * maxTop);

                // 高さだけを再度測って再描写
                Refresh();

                // Both events fire on every assignment, including from the wheel handler, even
                // when the clamped value is unchanged.
                if (Scroll != null)
                    Scroll(this, EventArgs.Empty);

                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The color setters below only store the value. The new color shows on the next paint.
        /// </summary>
        public Color TrackColor
        {
            get { return (m_trackColor); }
            set { m_trackColor = value; }
        }

        public Color ArrowNormalColor
        {
            get { return (m_arrowNormalColor); }
            set { m_arrowNormalColor = value; }
        }

        public Color ArrowHoverColro
        {
            get { return (m_arrowHoverColor); }
            set { m_arrowHoverColor = value; }
        }

        public Color ArrowPressedColor
        {
            get { return (m_arrowPressedColor); }
            set { m_arrowPressedColor = value; }
        }

        public Color ThumbNormalColor
        {
            get { return (m_thumbNormalColor); }
            set { m_thumbNormalColor = value; }
        }

        public Color ThumbMovedColor
        {
            get { return (m_thumbMovedColor); }
            set { m_thumbMovedColor = value; }
        }

        /// <summary>
        /// The floor in pixels that GetThumbHeight applies to the thumb height.
        /// </summary>
        public int MinimumThumbHeight
        {
            get { return (m_minimumThumbHeight); }
            set { m_minimumThumbHeight = value; }
        }

        /// <summary>
        /// ResizeRedraw makes the control repaint on resize, so the thumb height, which depends on
        /// Height, follows. Turning off Selectable and TabStop keeps the bar from taking focus. The
        /// 5 ms tick interval sets how fast a held track press scrolls.
        /// </summary>
        public AltoVScrollBar()
        {
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);

            TabStop = false;

            m_timer.Interval = 5;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        /// <summary>
        /// Puts the thumb at the bottom of the track and the value at maximum minus largeChange.
        /// The fraction is 1 in both branches, so with max 100 and largeChange 10 the value becomes
        /// 90. It raises ValueChanged but not Scroll.
        /// </summary>
        public void SetMaximumValue()
        {
            int trackSize = Height - ARROW_HEIGHT * 2;
            int thumbSize = GetThumbHeight();
            int maxTop = trackSize - thumbSize;

            m_thumbTop = maxTop;

            float fraction = maxTop != 0 ? (float)m_thumbTop / (float)maxTop : 1f;

            m_value = (int)(fraction * (m_maximum - m_largeChange));

            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);

            Refresh();
        }

        /// <summary>
        /// Painting order is clear, up arrow, track plus thumb, then down arrow. The thumb is drawn
        /// over the freshly filled track. Without a GetBackColor handler, the parent's BackColor is
        /// used.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            if (GetBackColor != null)
                e.Graphics.Clear(GetBackColor(this));

            else
                e.Graphics.Clear(Parent.BackColor);

            DrawUpArrow(e.Graphics);

            DrawThumb(e.Graphics);

            DrawDownArrow(e.Graphics);
        }

        /// <summary>
        /// A positive wheel delta lowers the value by SmallChange, and any other delta raises it.
        /// The change goes through the Value setter, so clamping, thumb placement and both events
        /// apply.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (Enabled && Visible)
            {
                //上がる
                if (Math.Sign(e.Delta) == 1)
                {
                    Value = m_value - SmallChange;
                }

                else
                {
                    Value = m_value + SmallChange;
                }
            }
        }

        /// <summary>
        /// Hit-tests in order: thumb, up arrow, down arrow, and anything else counts as a track
        /// press. Each matched branch returns, so only one action happens per press.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            int trackSize = Height - ARROW_HEIGHT * 2;
            int thumbSize = GetThumbHeight();
            // The scrollable span in value units. Here it only serves as the guard below.
            int maxVal = m_maximum - m_minimum - m_largeChange;
            int maxTop = trackSize - thumbSize;

            Rectangle rcThumb = new Rectangle(
                new Point(0, m_thumbTop + ARROW_HEIGHT), new Size(Width, thumbSize));
            if (rcThumb.Contains(e.Location))
            {
                // Records where inside the thumb the press landed, for MoveThumb.
                m_clickPoint = e.Location.Y - (m_thumbTop + ARROW_HEIGHT);
                m_bThumbDown = true;
                return;
            }

            Rectangle rcUpArrow = new Rectangle(0, 0, Width - 1, ARROW_HEIGHT);
            if (rcUpArrow.Contains(e.Location))
            {
                // With no scrollable span, or with a thumb that fills the track, an arrow press
                // does nothing and the state is not set to pressed.
                if (maxVal > 0 && maxTop > 0)
                {
                    // Arrow presses move the thumb by m_smallChange pixels, not value units, and
                    // the value is then derived from the pixel position. With maxTop 90 and a span
                    // of 180, one step changes the value by about 2.
                    if (m_thumbTop - m_smallChange < 0)
                    {
                        m_thumbTop = 0;
                    }
                    else
                    {
                        m_thumbTop = m_thumbTop - m_smallChange;
                    }

                    float fraction = (float)m_thumbTop / (float)maxTop;

                    m_value = m_minimum + (int)(fraction * (m_maximum - m_minimum - m_largeChange));

                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);

                    if (Scroll != null)
                        Scroll(this, EventArgs.Empty);

                    m_buttonState = ButtonState.UpPressed;

                    Refresh();
                }

                return;
            }

            Rectangle rcDownArrow = new Rectangle(0, Height - ARROW_HEIGHT, Width - 1, ARROW_HEIGHT);
            if (rcDownArrow.Contains(e.Location))
            {
                if (maxVal > 0 && maxTop > 0)
                {
                    if (m_thumbTop + m_smallChange > maxTop)
                    {
                        m_thumbTop = maxTop;
                    }
                    else
                    {
                        m_thumbTop = m_thumbTop + m_smallChange;
                    }

                    float fraction = (float)m_thumbTop / (float)maxTop;

                    m_value = m_minimum + (int)(fraction * (m_maximum - m_minimum - m_largeChange));

                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);

                    if (Scroll != null)
                        Scroll(this, EventArgs.Empty);

                    m_buttonState = ButtonState.DownPressed;

                    Refresh();
                }

                return;
            }

            // Any press outside the thumb and both arrows starts a repeating track scroll.
            m_buttonState = ButtonState.TrackPressed;

            // Stopping first restarts the interval, so a new press never stacks on a running
            // timer.
            if (m_timer.Enabled)
                m_timer.Stop();

            m_trackDestinationPoint = e.Y;

            m_trackPressedDirection = TrackPrssedDirection.Stop;

            // A press above the thumb top scrolls up and one below the thumb bottom scrolls down.
            // Otherwise the direction stays Stop, and the timer still starts but its ticks do
            // nothing.
            if (m_trackDestinationPoint < m_thumbTop)
            {
                m_trackPressedDirection = TrackPrssedDirection.Up;
            }

            else if (m_trackDestinationPoint > m_thumbTop + GetThumbHeight())
            {
                m_trackPressedDirection = TrackPrssedDirection.Down;
            }

            m_timer.Start();
        }

        /// <summary>
        /// Stops the repeat timer only when a track press is active. The drag flags and state are
        /// cleared on every release.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (m_buttonState == ButtonState.TrackPressed)
            {
                m_timer.Stop();
            }

            m_bThumbDown = false;
            m_bThumbDragging = false;

            m_buttonState = ButtonState.None;

            Refresh();
        }

        /// <summary>
        /// While the track is held, hover tracking is skipped so the state stays TrackPressed until
        /// mouse up.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_buttonState == ButtonState.TrackPressed)
                return;

            if (m_bThumbDown)
                m_bThumbDragging = true;

            // During a drag, MoveThumb moves the thumb and sets the value, then both events fire.
            // Returning after Scroll has the same effect as falling through.
            if (m_bThumbDragging)
            {
                m_buttonState = ButtonState.ThumbMoved;

                MoveThumb(e.Y);

                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);

                if (Scroll != null)
                {
                    Scroll(this, EventArgs.Empty);
                    return;
                }
            }
            else
            {
                // Without a drag, this hit-tests for hover. Hovering the thumb uses the same
                // ThumbMoved color as dragging it.
                Rectangle rcThumb = new Rectangle(
                    0, m_thumbTop + ARROW_HEIGHT, Width, GetThumbHeight());

                Rectangle rcUpArrow = new Rectangle(0, 0, Width - 1, ARROW_HEIGHT);
                Rectangle rcDownArrow = new Rectangle(0, Height - ARROW_HEIGHT, Width - 1, ARROW_HEIGHT);

                if (rcThumb.Contains(e.Location))
                {
                    m_buttonState = ButtonState.ThumbMoved;
                }
                else if (rcUpArrow.Contains(e.Location))
                {
                    m_buttonState = ButtonState.UpHot;
                }
                else if (rcDownArrow.Contains(e.Location))
                {
                    m_buttonState = ButtonState.DownHot;
                }
                else
                {
                    m_buttonState = ButtonState.None;
                }
                Refresh();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            m_buttonState = ButtonState.None;
            Refresh();
        }

        /// <summary>
        /// The thumb height is the track size scaled by largeChange over maximum, clamped to the
        /// track size and to the minimum thumb height. With a 100-pixel track, largeChange 10 and
        /// maximum 100, it is 10 pixels. The scale uses m_maximum alone, not maximum minus minimum.
        /// </summary>
        private int GetThumbHeight()
        {
            int arrowHeight = Height - (ARROW_HEIGHT * 2);
            int thumbHeight = (int)(((float)m_largeChange /
                (float)m_maximum) * arrowHeight);

            // Constrain size to the display size
            if (thumbHeight > arrowHeight)
                thumbHeight = arrowHeight;

            // Constrain size to the minimum
            if (thumbHeight <= m_minimumThumbHeight)
                thumbHeight = m_minimumThumbHeight;

            return thumbHeight;
        }

        /// <summary>
        /// The triangle has its apex at the top center and its base 4 pixels above the arrow zone's
        /// bottom. The fourth point repeats the first to close the outline. A disabled arrow uses
        /// the normal color at alpha 64. When enabled, pressed takes precedence over hot, then
        /// normal.
        /// </summary>
        private void DrawUpArrow(Graphics g)
        {
            Rectangle rc = new Rectangle(0, 0, Width - 1, ARROW_HEIGHT);

            List<Point> pntUpArrow = new List<Point>();

            pntUpArrow.Add(new Point(rc.Width / 2, rc.Top));

            pntUpArrow.Add(new Point(rc.X, rc.Height - 4));

            pntUpArrow.Add(new Point(rc.Width, rc.Height - 4));

            pntUpArrow.Add(new Point(rc.Width / 2, rc.Top));

            if (!Enabled)
            {
                using (SolidBrush sb = new SolidBrush(
                    Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                {
                    g.FillPolygon(sb, pntUpArrow.ToArray());
                }
            }
            else
            {
                if (m_buttonState == ButtonState.UpPressed)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowPressedColor))
                    {
                        g.FillPolygon(sb, pntUpArrow.ToArray());
                    }
                }
                else if (m_buttonState == ButtonState.UpHot)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowHoverColor))
                    {
                        g.FillPolygon(sb, pntUpArrow.ToArray());
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowNormalColor))
                    {
                        g.FillPolygon(sb, pntUpArrow.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Fills the whole track first, then the thumb on top. When the control is disabled, only
        /// the track is painted and the thumb is not drawn.
        /// </summary>
        private void DrawThumb(Graphics g)
        {
            int trackSize = Height - (ARROW_HEIGHT * 2);

            Rectangle rcTrack = new Rectangle(0, ARROW_HEIGHT, Width - 1, trackSize);

            using (SolidBrush sb = new SolidBrush(m_trackColor))
            {
                g.FillRectangle(sb, rcTrack);
            }

            int thumbHeight = GetThumbHeight();

            Rectangle rcThumb = new Rectangle(
                0, m_thumbTop + ARROW_HEIGHT, Width - 1, thumbHeight);

            if (Enabled)
            {
                if (m_buttonState == ButtonState.ThumbMoved)
                {
                    using (SolidBrush sb = new SolidBrush(m_thumbMovedColor))
                    {
                        g.FillRectangle(sb, rcThumb);
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(m_thumbNormalColor))
                    {
                        g.FillRectangle(sb, rcThumb);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the up arrow: the base is 4 pixels below the zone top and the apex sits at the
        /// control's bottom edge.
        /// </summary>
        private void DrawDownArrow(Graphics g)
        {
            Rectangle rc = new Rectangle(0, Height - ARROW_HEIGHT, Width - 1, ARROW_HEIGHT);

            List<Point> downArrow = new List<Point>();

            downArrow.Add(new Point(rc.X, rc.Top + 4));

            downArrow.Add(new Point(rc.Width / 2, rc.Bottom));

            downArrow.Add(new Point(rc.Width, rc.Top + 4));

            downArrow.Add(new Point(rc.X, rc.Top + 4));

            if (!Enabled)
            {
                using (SolidBrush sb = new SolidBrush(
                    Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                {
                    g.FillPolygon(sb, downArrow.ToArray());
                }
            }
            else
            {
                if (m_buttonState == ButtonState.DownPressed)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowPressedColor))
                    {
                        g.FillPolygon(sb, downArrow.ToArray());
                    }
                }
                else if (m_buttonState == ButtonState.DownHot)
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowHoverColor))
                    {
                        g.FillPolygon(sb, downArrow.ToArray());
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(m_arrowNormalColor))
                    {
                        g.FillPolygon(sb, downArrow.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Turns the cursor Y into a thumb top by removing the up-arrow height and the grip offset,
        /// clamps it to 0..maxTop, and maps it back to a value. With clickPoint 3 and y 50, tempTop
        /// is 50-(8+3)=39. It does nothing unless the press began on the thumb.
        /// </summary>
        private void MoveThumb(int y)
        {
            int range = m_maximum - m_minimum;
            int trackSize = Height - ARROW_HEIGHT * 2;
            int thumbSize = GetThumbHeight();
            int clickPoint = m_clickPoint;
            int maxTop = trackSize - thumbSize;

            if (m_bThumbDown)
            {
                if (range > 0 && maxTop > 0)
                {
                    int tempTop = y - (ARROW_HEIGHT + clickPoint);

                    if (tempTop < 0)
                    {
                        m_thumbTop = tempTop = 0;
                    }
                    else if (tempTop > maxTop)
                    {
                        m_thumbTop = tempTop = maxTop;
                    }
                    else
                    {
                        m_thumbTop = tempTop;
                    }

                    float fraction = (float)m_thumbTop / (float)maxTop;

                    m_value = m_minimum + (int)(fraction * (m_maximum - m_minimum - m_largeChange));

                    // 長さだけ再度測って再描写
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Ticks with the cursor outside the control are ignored. Scrolling pauses while the cursor
        /// is away and resumes when it comes back, while the button is still held.
        /// </summary>
        private void m_timer_Tick(object sender, System.EventArgs e)
        {
            Point pt = PointToClient(Cursor.Position);

            if (!ClientRectangle.Contains(pt))
                return;

            m_trackDestinationPoint = pt.Y;

            int trackSize = Height - ARROW_HEIGHT * 2;
            int thumbSize = GetThumbHeight();

            int range = m_maximum - m_minimum - m_largeChange;
            int maxTop = trackSize - thumbSize;

            // With no span or no room to move, the tick returns before the events, which avoids
            // dividing by a zero maxTop.
            if (range <= 0 || maxTop <= 0)
                return;

            // Each tick steps the thumb 2 pixels toward the cursor, clamped to 0..maxTop. Once the
            // thumb reaches the cursor, the comparison fails and the thumb stops, but the value is
            // still recomputed and both events still fire on each tick.
            if (m_trackPressedDirection == TrackPrssedDirection.Up)
            {
                if (m_trackDestinationPoint < m_thumbTop)
                {
                    if (m_thumbTop - 2 < 0)
                    {
                        m_thumbTop = 0;
                    }
                    else
                    {
                        m_thumbTop -= 2;
                    }
                }
            }
            else if (m_trackPressedDirection == TrackPrssedDirection.Down)
            {
                if (m_trackDestinationPoint > m_thumbTop +
                    GetThumbHeight())
                {
                    if (m_thumbTop + 2 > maxTop)
                    {
                        m_thumbTop = maxTop;
                    }
                    else
                    {
                        m_thumbTop += 2;
                    }
                }
            }
            else
            {
                // A press that landed level with the thumb does nothing on any tick.
                return;
            }

            float fraction = (float)m_thumbTop / (float)maxTop;

            m_value = m_minimum + (int)(fraction * (m_maximum - m_minimum - m_largeChange));

            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);

            if (Scroll != null)
                Scroll(this, EventArgs.Empty);

            Refresh();
        }

        /// <summary>
        /// Releases designer components when present, then lets the base control dispose, which
        /// includes its own handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disabling auto-scaling keeps ARROW_HEIGHT and the pixel-based thumb math in raw pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "AltoVScrollBar";
            this.ResumeLayout(false);
        }

    }
}
