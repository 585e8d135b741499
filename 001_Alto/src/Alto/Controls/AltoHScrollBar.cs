/*
 * A hand-drawn horizontal scroll bar with a triangular arrow at each end and a thumb on the track
 * between them. Position is held twice: m_value in scroll units and m_thumbLeft in pixels from the
 * track's left edge. The Value setter derives the pixels from the value. The mouse handlers,
 * MoveThumb and the timer move the pixels and derive the value back from them. Mouse down chooses
 * between a thumb drag, an arrow step and a track press, and a track press starts a timer that
 * walks the thumb toward the cursor until mouse up. Position changes end in Refresh, whose OnPaint
 * draws the left arrow, the track and thumb, then the right arrow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class AltoHScrollBar : UserControl
    {        
        #region Private Fields

        /// <summary>
        /// Arrow fills for the normal, hover and pressed states. A disabled arrow uses the normal
        /// color at DISABLED_ARROW_ALPHA.
        /// </summary>
        private Color m_arrowNormalColor = Color.FromArgb(113, 123, 135);
        private Color m_arrowHoverColor = Color.FromArgb(161, 171, 183);
        private Color m_arrowPressedColor = Color.FromArgb(217, 221, 226);

        /// <summary>
        /// The moved color is used both while the thumb is dragged and while the pointer only
        /// hovers over it, since OnMouseMove sets ThumbMoved in both cases.
        /// </summary>
        private Color m_thumbNormalColor = Color.FromArgb(113, 123, 135);
        private Color m_thumbMovedColor = Color.FromArgb(150, 160, 172);

        /// <summary>
        /// Filled across the whole span between the arrows before the thumb is drawn over it.
        /// </summary>
        private Color m_trackColor = Color.FromArgb(58, 73, 90);

        /// <summary>
        /// LargeChange sets the thumb's share of the track in GetThumbWidth and also lowers the
        /// largest reachable value to Maximum minus LargeChange.
        /// </summary>
        private int m_largeChange = 10;
        /// <summary>
        /// An arrow click moves m_thumbLeft by this many pixels, not scroll units. The value is
        /// then derived from the new pixel position.
        /// </summary>
        private int m_smallChange = 1;

        private int m_minimum = 0;
        private int m_maximum = 100;
        /// <summary>
        /// Kept by the Value setter within Minimum to Maximum minus LargeChange, with the upper
        /// clamp applied last.
        /// </summary>
        private int m_value = 0;

        /// <summary>
        /// Distance in pixels from the thumb's left edge to the point where it was grabbed.
        /// MoveThumb subtracts it so the thumb does not jump under the cursor.
        /// </summary>
        private int m_clickPoint = 0;
        /// <summary>
        /// The thumb's left edge relative to the track start, just right of the left arrow. It runs
        /// from 0 to the track width minus the thumb width.
        /// </summary>
        private int m_thumbLeft = 0;

        /// <summary>
        /// Lower bound applied last in GetThumbWidth, so it wins even over the track width.
        /// </summary>
        private int m_minimumThumbWidth = 1;

        #endregion

        #region Constants

        /// <summary>
        /// Each arrow occupies this many pixels at its end, so the track is Width minus 16 pixels
        /// wide.
        /// </summary>
        private const int ARROW_WIDTH = 8;

        private const int DISABLED_ARROW_ALPHA = 64;
        private const int DISABLED_THUMB_ALPHA = 16;

        #endregion

        #region States
        /// <summary>
        /// Pointer state chosen by the mouse handlers. The draw methods pick arrow and thumb colors
        /// from it, and TrackPressed also blocks hover updates and controls stopping the timer.
        /// </summary>
        private enum ButtonState
        {
            None,
            LeftNormal,
            LeftHot,
            LeftPressed,
            RightNorml,
            RightHot,
            RightPressed,
            ThumbNormal,
            ThumbMoved,
            TrackPressed,
        }

        /// <summary>
        /// m_bThumbDown is set when the mouse goes down on the thumb. The first following mouse
        /// move turns on m_bThumbDragging, and mouse up clears both.
        /// </summary>
        private bool m_bThumbDown = false;
        private bool m_bThumbDragging = false;

        private ButtonState m_buttonState = ButtonState.None;

        #endregion

        #region Track Press Event

        /// <summary>
        /// A Windows Forms timer, so ticks run on the UI thread alongside the mouse handlers.
        /// </summary>
        private Timer m_timer = new Timer();

        /// <summary>
        /// Cursor X captured on a track press and refreshed on every tick, so moving the mouse
        /// while holding changes where the thumb stops.
        /// </summary>
        private int m_trackDestinationPoint = 0;

        /// <summary>
        /// Fixed at press time. Stop makes each tick return without moving the thumb.
        /// </summary>
        enum TrackPressedDirection
        {
            Stop, Left, Right
        }

        private TrackPressedDirection m_trackPressedDirection = TrackPressedDirection.Stop;
        #endregion

        /// <summary>
        /// A multicast handler returns the last subscriber's color.
        /// </summary>
        public delegate Color AltoHScrollBarGetColorEventHandling(AltoHScrollBar sender);

        /// <summary>
        /// The Value setter raises Scroll before ValueChanged, while the mouse and timer paths
        /// raise ValueChanged first.
        /// </summary>
        public event EventHandler Scroll;
        public event EventHandler ValueChanged;

        public event AltoHScrollBarGetColorEventHandling GetBackColor;

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false)]
        public int LargeChange
        {
            set
            {
                // This and the Minimum and Maximum setters repaint with the new thumb width but
                // leave m_thumbLeft and m_value alone. Assigning Value afterwards re-derives the
                // pixel position.
                m_largeChange = value;
                Refresh();
            }
            get
            {
                return m_largeChange;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false)]
        public int SmallChange
        {
            set
            {
                m_smallChange = value;
                Refresh();
            }
            get
            {
                return m_smallChange;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false)]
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

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false)]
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

        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false)]
        public int Value
        {
            set
            {
                // Minimum is applied first and the upper bound second. With Minimum 0, Maximum 5
                // and LargeChange 10, any value becomes -5.
                m_value = value;
                if (m_value < m_minimum)
                {
                    m_value = m_minimum;
                }

                int nTempMaximum = m_maximum - m_largeChange;

                if (m_value > nTempMaximum)
                {
                    m_value = nTempMaximum;
                }

                // For example, Width 116 gives a track of 100, and Maximum 100 with LargeChange 10
                // gives a thumb width of 10 and a moving area of 90. Value 45 then gives a
                // position of 45 / 90 = 0.5, so m_thumbLeft is 45.
                int nTrackWidth = this.Width - (ARROW_WIDTH * 2);
                int nThumbWidth = GetThumbWidth();
                int nMovingArea = nTrackWidth - nThumbWidth;

                int nRange = nTempMaximum - m_minimum;
                float nThumbPosition = 0;

                // With an empty range the position stays 0 and the thumb sits at the left end.
                if (nRange != 0)
                {
                    nThumbPosition = (float)(m_value - m_minimum) / (float)nRange;
                }

                m_thumbLeft = (int)(nThumbPosition * nMovingArea);

                // Both events fire on every assignment, even when the clamped value equals the old
                // one.
                Refresh();

                // Callback event processing
                if (Scroll != null)
                {
                    Scroll(this, EventArgs.Empty);
                }

                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
            get
            {
                return m_value;
            }
        }

        public Color TrackColor
        {
            // These color setters do not repaint, so a new color appears on the next paint.
            set { m_trackColor = value; }
            get { return m_trackColor; }
        }

        public Color ArrowNormalColor
        {
            set { m_arrowNormalColor = value; }
            get { return m_arrowNormalColor; }
        }

        public Color ArrowHoverColro
        {
            set { m_arrowHoverColor = value; }
            get { return m_arrowHoverColor; }
        }

        public Color ArrowPressedColor
        {
            set { m_arrowPressedColor = value; }
            get { return m_arrowPressedColor; }
        }
       
        public Color ThumbNormalColor
        {
            set { m_thumbNormalColor = value; }
            get { return m_thumbNormalColor; }
        }

        public Color ThumbMovedColor
        {
            set { m_thumbMovedColor = value; }
            get { return m_thumbMovedColor; }
        }

        public int MinimumThumbWidth
        {
            // Also not repainted here; the new bound takes effect on the next paint or hit test.
            set { m_minimumThumbWidth = value; }
            get { return m_minimumThumbWidth; }
        }
        
        #endregion

        #region Constructor

        public AltoHScrollBar()
        {
            InitializeComponent();

            // ResizeRedraw repaints on every resize, since all geometry derives from Width and
            // Height. Selectable false and TabStop false keep the control out of focus and tab
            // order.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);

            TabStop = false;

            // Each 5 ms tick moves the thumb 2 pixels during a track press.
            m_timer.Interval = 5;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        #endregion

        /// <summary>
        /// Recomputes m_value from the current thumb pixel position rather than setting a new
        /// position. It raises only ValueChanged, not Scroll.
        /// </summary>
        public void SetMaximumValue()
        {
            int nTrackHeight = this.Width - ARROW_WIDTH * 2;
            int nThumbWidth = GetThumbWidth();

            int nMovingArea = nTrackHeight - nThumbWidth;
            // When the thumb fills the track, the position counts as 1, so the value becomes
            // Maximum minus LargeChange.
            float nThumbPosition = nMovingArea != 0 ? (float)m_thumbLeft / (float)nMovingArea : 1f;

            m_value = m_minimum + (int)(nThumbPosition * (m_maximum - m_minimum - m_largeChange));

            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }

            Refresh();
        }

        #region Private Functions

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // A GetBackColor handler supplies the clear color. Without one, Parent.BackColor is
            // used, which needs the control to have a parent.
            if (GetBackColor != null)
            {
                e.Graphics.Clear(GetBackColor(this));
            }
            else
            {
                e.Graphics.Clear(Parent.BackColor);
            }

            // The track and thumb are drawn inside DrawThumb, between the two arrows.
            DrawLeftArrow(e.Graphics);
            DrawThumb(e.Graphics);
            DrawRightArrow(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int nTrackWidth = this.Width - ARROW_WIDTH * 2;
            int nThumbWidth = GetThumbWidth();
            // The same reachable span the Value setter uses. When it is zero or less, arrow clicks
            // do nothing.
            int nRange = m_maximum - m_minimum - m_largeChange;

            int nMovingArea = nTrackWidth - nThumbWidth;

            // Uses the full Height, while the arrow rectangles use Height - 1.
            Rectangle rcThumb = new Rectangle(m_thumbLeft + ARROW_WIDTH, 0, nThumbWidth, this.Height);

            if (rcThumb.Contains(e.Location))
            {
                // For example, with the thumb at pixel 45 and a click at X 56, the offset is 56 -
                // 53 = 3.
                m_clickPoint = e.Location.X - (m_thumbLeft + ARROW_WIDTH);

                m_bThumbDown = true;
            }
            else
            {
                if (new Rectangle(0, 0, ARROW_WIDTH, this.Height - 1).Contains(e.Location))
                {
                    if (nRange > 0 && nMovingArea > 0)
                    {
                        // The step is clamped at the left end. An arrow click never leaves
                        // m_thumbLeft negative.
                        if (m_thumbLeft - m_smallChange < 0)
                        {
                            m_thumbLeft = 0;
                        }
                        else
                        {
                            m_thumbLeft -= m_smallChange;
                        }

                        // The pixel-to-value mapping: 44 / 90 * 90 truncates to 44. Values are
                        // rounded down, so a thumb pixel maps to the floor of its share.
                        float nThumbPosition = (float)m_thumbLeft / (float)nMovingArea;

                        m_value = m_minimum + (int)(nThumbPosition * (m_maximum - m_minimum - m_largeChange));

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, EventArgs.Empty);
                        }

                        if (Scroll != null)
                        {
                            Scroll(this, EventArgs.Empty);
                        }

                        // The pressed color lasts until OnMouseUp resets the state.
                        m_buttonState = ButtonState.LeftPressed;
                        Refresh();
                    }
                }
                else if (new Rectangle(Width - ARROW_WIDTH, 0, ARROW_WIDTH, this.Height - 1).Contains(e.Location))
                {
                    if (nRange > 0 && nMovingArea > 0)
                    {
                        // Clamped to the moving area, mirroring the left arrow.
                        if (m_thumbLeft + m_smallChange > nMovingArea)
                        {
                            m_thumbLeft = nMovingArea;
                        }
                        else
                        {
                            m_thumbLeft += m_smallChange;
                        }

                        float nThumbPosition = (float)m_thumbLeft / (float)nMovingArea;

                        m_value = m_minimum + (int)(nThumbPosition * (m_maximum - m_minimum - m_largeChange));

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, EventArgs.Empty);
                        }

                        if (Scroll != null)
                        {
                            Scroll(this, EventArgs.Empty);
                        }

                        m_buttonState = ButtonState.RightPressed;
                        Refresh();
                    }
                }
                else
                {
                    // Neither the thumb nor an arrow was hit, so this is a track press.
                    // TrackPressed makes OnMouseMove ignore movement until release.
                    m_buttonState = ButtonState.TrackPressed;

                    // Restarts the timer cleanly if a previous press left it running.
                    if (m_timer.Enabled)
                    {
                        m_timer.Stop();
                    }

                    m_trackDestinationPoint = e.X;

                    m_trackPressedDirection = TrackPressedDirection.Stop;

                    // Compares the cursor X with m_thumbLeft and its right edge. A point between
                    // them leaves the direction at Stop, and the timer then moves nothing.
                    if (m_trackDestinationPoint < m_thumbLeft)
                    {
                        m_trackPressedDirection = TrackPressedDirection.Left;
                    }
                    else if (m_trackDestinationPoint > m_thumbLeft + GetThumbWidth())
                    {
                        m_trackPressedDirection = TrackPressedDirection.Right;
                    }

                    m_timer.Start();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            
            // The timer is stopped only when the state is still TrackPressed at release.
            if (m_buttonState == ButtonState.TrackPressed)
            {
                m_timer.Stop();
            }

            // Clears drag and hover state so the next move starts from scratch.
            m_bThumbDown = false;
            m_bThumbDragging = false;
            m_buttonState = ButtonState.None;
            Refresh();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Keeps TrackPressed intact so OnMouseUp can still see it and stop the timer.
            if (m_buttonState == ButtonState.TrackPressed)
            {
                return;
            }

            // The first move after grabbing the thumb starts the drag. A click without a move
            // never drags.
            if (m_bThumbDown)
            {
                m_bThumbDragging = true;
            }

            // Thumb dragging
            if (m_bThumbDragging == true)
            {
                m_buttonState = ButtonState.ThumbMoved;

                // Events fire on every drag move, even if MoveThumb's guard skipped the update.
                MoveThumb(e.X);

                // Callback event processing
                if (ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }

                if (Scroll != null)
                {
                    Scroll(this, EventArgs.Empty);
                }
            }
            else
            {
                // Check hit area                
                Rectangle rcThumbArea = new Rectangle(m_thumbLeft + ARROW_WIDTH, 0, GetThumbWidth(), this.Height);
                Rectangle rcLeftHotArea = new Rectangle(0, 0, ARROW_WIDTH, this.Height - 1);
                Rectangle rcRightHotArea = new Rectangle(this.Width - ARROW_WIDTH, 0, ARROW_WIDTH, this.Height - 1);

                // Hovering the thumb uses the same state as dragging, so it is drawn in the moved
                // color.
                if (rcThumbArea.Contains(e.Location))
                {
                    m_buttonState = ButtonState.ThumbMoved;
                }
                else if (rcLeftHotArea.Contains(e.Location))
                {
                    m_buttonState = ButtonState.LeftHot;
                }
                else if (rcRightHotArea.Contains(e.Location))
                {
                    m_buttonState = ButtonState.RightHot;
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

            // Drops any hover or pressed look once the pointer leaves.
            m_buttonState = ButtonState.None;
            Refresh();
        }

        private int GetThumbWidth()
        {
            int nTrackWidth = this.Width - ARROW_WIDTH * 2;
            // For example, LargeChange 10 over Maximum 100 with a 100-pixel track gives 10 pixels.
            // This share uses Maximum alone, not Maximum minus Minimum.
            int nThumbWidth = (int)(((float)m_largeChange / (float)m_maximum) * nTrackWidth);

            // If a scroll bar's Maximum property is the same as its LargeChange property, the thumb takes up the whole bar. 
            if (nThumbWidth > nTrackWidth)
            {
                nThumbWidth = nTrackWidth;
            }

            // Applied after the track clamp, so a large minimum can make the thumb wider than the
            // track.
            if (nThumbWidth <= m_minimumThumbWidth)
            {
                nThumbWidth = m_minimumThumbWidth;
            }

            return nThumbWidth;
        }

        private void DrawLeftArrow(Graphics g)
        {
            Rectangle rcLeft = new Rectangle(0, 0, ARROW_WIDTH, this.Height - 1);

            List<Point> lstPoints = new List<Point>();

            // A triangle with its tip at the left middle and its base 4 pixels in. The fourth
            // point repeats the first to close the outline.
            lstPoints.Add(new Point(rcLeft.Left, rcLeft.Height / 2));
            lstPoints.Add(new Point(rcLeft.Right - 4, rcLeft.Top));
            lstPoints.Add(new Point(rcLeft.Right - 4, rcLeft.Bottom));
            lstPoints.Add(new Point(rcLeft.Left, rcLeft.Height / 2));

            // Disabled wins over any pointer state.
            if (Enabled == false)
            {
                using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
            else if (m_buttonState == ButtonState.LeftPressed)
            {
                using (SolidBrush solidBrush = new SolidBrush(m_arrowPressedColor))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
            else if (m_buttonState == ButtonState.LeftHot)
            {
                using (SolidBrush solidBrush = new SolidBrush(m_arrowHoverColor))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
            else
            {
                using (SolidBrush solidBrush = new SolidBrush(m_arrowNormalColor))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
        }

        private void DrawThumb(Graphics g)
        {
            // Filled on every paint regardless of Enabled, so a disabled bar shows the bare track.
            int nTrackWidth = this.Width - ARROW_WIDTH * 2;
            Rectangle rcTrack = new Rectangle(ARROW_WIDTH, 0, nTrackWidth, this.Height - 1);
            using (SolidBrush solidBrush = new SolidBrush(m_trackColor))
            {
                g.FillRectangle(solidBrush, rcTrack);
            }

            int nThumbWidth = GetThumbWidth();

            Rectangle rcThumb = new Rectangle(m_thumbLeft + ARROW_WIDTH, 0, nThumbWidth, this.Height - 1);

            // The thumb is drawn only when enabled.
            if (Enabled == true)
            {
                if (m_buttonState == ButtonState.ThumbMoved)
                {
                    using (SolidBrush solidBrush = new SolidBrush(m_thumbMovedColor))
                    {
                        g.FillRectangle(solidBrush, rcThumb);
                    }
                }
                else
                {
                    using (SolidBrush solidBrush = new SolidBrush(m_thumbNormalColor))
                    {
                        g.FillRectangle(solidBrush, rcThumb);
                    }
                }
            }
        }

        private void DrawRightArrow(Graphics g)
        {
            Rectangle rcRight = new Rectangle(this.Width - ARROW_WIDTH, 0, ARROW_WIDTH, this.Height - 1);

            List<Point> lstPoints = new List<Point>();

            // Mirror of the left arrow: base 4 pixels in from the left of its area and tip at the
            // right middle.
            lstPoints.Add(new Point(rcRight.Left + 4, rcRight.Top));
            lstPoints.Add(new Point(rcRight.Right, rcRight.Height / 2));
            lstPoints.Add(new Point(rcRight.Left + 4, rcRight.Bottom));
            lstPoints.Add(new Point(rcRight.Left + 4, rcRight.Top));

            if (Enabled == false)
            {
                using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(DISABLED_ARROW_ALPHA, m_arrowNormalColor)))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
            else if (m_buttonState == ButtonState.RightPressed)
            {
                using (SolidBrush solidBrush = new SolidBrush(m_arrowPressedColor))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
            else if (m_buttonState == ButtonState.RightHot)
            {
                using (SolidBrush solidBrush = new SolidBrush(m_arrowHoverColor))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
            else
            {
                using (SolidBrush solidBrush = new SolidBrush(m_arrowNormalColor))
                {
                    g.FillPolygon(solidBrush, lstPoints.ToArray());
                }
            }
        }

        private void MoveThumb(int x)
        {
            int nTotalRange = m_maximum - m_minimum;
            int nTrackWidth = this.Width - ARROW_WIDTH * 2;
            int nThumbWidth = GetThumbWidth();
            int nClickPoint = m_clickPoint;
            int nMovingArea = nTrackWidth - nThumbWidth;

            // Drag processing
            if (m_bThumbDown && nTotalRange > 0 && nMovingArea > 0)
            {
                // The grab offset keeps the cursor on the same spot of the thumb. With X 60 and
                // m_clickPoint 3, the new left is 60 - 11 = 49, then clamped to 0 through the
                // moving area.
                int moveTo = x - (ARROW_WIDTH + nClickPoint);

                if (moveTo < 0)
                {
                    m_thumbLeft = moveTo = 0;
                }
                else if (moveTo > nMovingArea)
                {
                    m_thumbLeft = moveTo = nMovingArea;
                }
                else
                {
                    m_thumbLeft = moveTo;
                }

                // The guard above ensures a nonzero moving area, so this division is defined.
                float nThumbPosition = (float)m_thumbLeft / (float)nMovingArea;

                m_value = m_minimum + (int)(nThumbPosition * (m_maximum - m_minimum - m_largeChange));

                Refresh();
            }
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            // Re-reads the cursor each tick instead of relying on mouse events, which OnMouseMove
            // ignores during a track press.
            var mousePoint = this.PointToClient(Cursor.Position);

            // Outside the control the tick returns but the timer keeps running, so movement
            // resumes when the cursor comes back.
            if (ClientRectangle.Contains(mousePoint) == false)
            {
                return;
            }

            m_trackDestinationPoint = mousePoint.X;

            int nTrackWidth = this.Width - ARROW_WIDTH * 2;
            int nThumbWidth = GetThumbWidth();
            int nRange = m_maximum - m_minimum - m_largeChange;

            int nMovingArea = nTrackWidth - nThumbWidth;

            if (nRange <= 0 || nMovingArea <= 0)
            {
                return;
            }

            // The thumb moves 2 pixels per tick until it passes the destination, then stays put.
            if (m_trackPressedDirection == TrackPressedDirection.Left)
            {
                if (m_trackDestinationPoint < m_thumbLeft)
                {
                    if (m_thumbLeft - 2 < 0)
                    {
                        m_thumbLeft = 0;
                    }
                    else
                    {
                        m_thumbLeft -= 2;
                    }
                }

                
            }
            else if (m_trackPressedDirection == TrackPressedDirection.Right)
            {
                // Stops once the thumb's right edge reaches the destination.
                if (m_trackDestinationPoint > m_thumbLeft + GetThumbWidth())
                {
                    if (m_thumbLeft + 2 > nMovingArea)
                    {
                        m_thumbLeft = nMovingArea;
                    }
                    else
                    {
                        m_thumbLeft += 2;
                    }
                }
            }
            else
            {
                return;
            }

            float nThumbPosition = (float)m_thumbLeft / (float)nMovingArea;

            m_value = m_minimum + (int)(nThumbPosition * (m_maximum - m_minimum - m_largeChange));


            // These events fire on each tick that gets this far, even after the thumb has caught
            // up and no longer moves.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }

            if (Scroll != null)
            {
                Scroll(this, EventArgs.Empty);
            }

            Refresh();
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the component container is released only on an explicit
            // dispose, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AltoHScrollBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "AltoHScrollBar";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The designer's container for child components, released in Dispose when set.
        /// </summary>
        private System.ComponentModel.IContainer components;

    }
}
