/*
 * Draws a vertical scroll bar from top and bottom bitmap caps and flat fills, and converts between
 * a thumb offset in pixels and a FirstVisible value between 0 and FullRange minus VisibleRange.
 * The range setters and OnResize recompute the thumb height and offset. Mouse drags, track clicks
 * and the Home and End keys move the thumb first, and UpdateFirstVisible then derives FirstVisible
 * and raises PositionChanged. Presses and hover are told apart by comparing the screen pixel under
 * the cursor with the thumb and track colors, and a three-state field selects bitmaps and fill
 * color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Alto.Properties;

namespace Alto.Controls
{
	public class AltoVScroller : UserControl
	{
		#region Attibutes
		// states
		private enum ThumbState { Idle, Hovering, Moving }

		// value related 
		ulong m_fullRange = 100;
		/// <summary>
		/// The thumb height is Height scaled by VisibleRange over FullRange; the defaults make it
		/// half the control.
		/// </summary>
		ulong m_visibleRange = 50;
		ulong m_firstVisible = 0;
		long m_smallIncrement = 1;
		long m_largeIncrement = 10;
		/// <summary>
		/// Top edge of the thumb in client pixels, kept by the handlers between 0 and Height -
		/// m_thumbHeight - 1.
		/// </summary>
		private int m_thumbPosition = 0;
		private int m_oldThumbPosition = 0;

		/// <summary>
		/// Starts at 50 but is replaced by UpdateThumbHeight whenever a range, FirstVisible or the
		/// size changes.
		/// </summary>
		private int m_thumbHeight = 50;
		private int m_thumbRoundHeight = 0;
		private int m_thumbWidth = 0;

		// color settings
		private Color m_thumbNormalColor = Color.FromArgb(91, 93, 101);
		/// <summary>
		/// Besides painting, these colors are matched against the screen pixel under the cursor to
		/// decide between thumb and track.
		/// </summary>
		private Color m_thumbHoverColor = Color.FromArgb(110, 113, 122);
		private Color m_thumbSelectedColor = Color.FromArgb(129, 132, 143);
		private Color m_trackColor = Color.FromArgb(62, 64, 69);
		private int m_trackWidth = 0;
		private int m_trackRoundHeight = 0;

		// bitmaps
		static Bitmap m_bmpThumbTopNormal =
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_TOP_NORMAL");
		/// <summary>
		/// Loaded once per type from resources. Each state has a top and a bottom cap, with a flat
		/// fill between them.
		/// </summary>
		static Bitmap m_bmpThumbBottomNormal =
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_BOTTOM_NORMAL");
		static Bitmap m_bmpThumbTopHover =
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_TOP_HOVER");
		static Bitmap m_bmpThumbBottomHover =
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_BOTTOM_HOVER");
		static Bitmap m_bmpThumbTopSelected =
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_TOP_SELECTED");
		static Bitmap m_bmpThumbBottomSelected =
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_BOTTOM_SELECTED");
		static Bitmap m_bmpTrackTop = (Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_TRACK_TOP");
		static Bitmap m_bmpTrackBottom = (Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_TRACK_BOTTOM");


		/// <summary>
		/// Idle turns into Hovering over a normal-colored pixel. A press on the hover color or on
		/// the track starts Moving. MouseUp ends it, and MouseLeave resets only states other than
		/// Moving.
		/// </summary>
		private ThumbState m_thumbState = ThumbState.Idle;
		/// <summary>
		/// Pointer location at the press; a drag places the thumb at m_oldThumbPosition plus the
		/// vertical distance from it.
		/// </summary>
		private Point m_thumbAnchor = Point.Empty;

		private IContainer components = null;
		#endregion

		/// <summary>
		/// Constructor method
		/// </summary>
		public AltoVScroller()
		{
			InitializeComponent();

			SetStyle(ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw
				| ControlStyles.Selectable
				| ControlStyles.UserMouse
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer,
				true);

			// Only the top bitmaps are measured; the bottom caps are drawn at the same sizes, and
			// the thumb and track widths come from the bitmaps rather than from the control.
			m_thumbRoundHeight = m_bmpThumbTopNormal.Height;
			m_thumbWidth = m_bmpThumbTopNormal.Width;
			m_trackRoundHeight = m_bmpTrackTop.Height;
			m_trackWidth = m_bmpTrackTop.Width;
		}

		#region Properties
		/// <summary>
		/// Represents full range of the scroller
		/// </summary>
		public ulong FullRange
		{
			get { return m_fullRange; }
			set
			{
				m_fullRange = value;
				UpdateThumbHeight();
				Refresh();
			}
		}
		/// <summary>
		/// Represents visible range of the scroller
		/// </summary>
		public ulong VisibleRange
		{
			get { return m_visibleRange; }
			set
			{
				m_visibleRange = value;
				UpdateThumbHeight();
				Refresh();
			}
		}
		/// <summary>
		/// Represents the first visible item.
		/// The value must be in range of 0 to (FullRange - VisibleRange)
		/// </summary>
		public ulong FirstVisible
		{
			get { return m_firstVisible; }
			set
			{
				m_firstVisible = value;
				// The offset uses the thumb height from the previous update, and the height is
				// refreshed afterwards.
				UpdateThumbPosition();
				UpdateThumbHeight();
				Refresh();
			}
		}
		/// <summary>
		/// Small increment of FirstVisible value
		/// </summary>
		public long SmallIncrement
		{
			get { return m_smallIncrement; }
			set { m_smallIncrement = value; }
		}
		/// <summary>
		/// Large increment of FirstVisible value
		/// </summary>
		public long LargeIncrement
		{
			get { return m_largeIncrement; }
			set { m_largeIncrement = value; }
		}
		/// <summary>
		/// Accessor for the m_thumbNormalColor variable
		/// </summary>
		public Color ThumbNormalColor
		{
			get { return m_thumbNormalColor; }
			set { m_thumbNormalColor = value; }
		}
		/// <summary>
		/// Accessor for the m_thumbHoverColor variable
		/// </summary>
		public Color ThumbHoverColor
		{
			get { return m_thumbHoverColor; }
			set { m_thumbHoverColor = value; }
		}
		/// <summary>
		/// Accessor for the m_thumbSelectedColor variable
		/// </summary>
		public Color ThumbSelectedColor
		{
			get { return m_thumbSelectedColor; }
			set { m_thumbSelectedColor = value; }
		}
		/// <summary>
		/// Accessor for the m_trackColor variable
		/// </summary>
		public Color TrackColor
		{
			get { return m_trackColor; }
			set { m_trackColor = value; }
		}
		#endregion

		/// <summary>
		/// Event when the scroller position changes
		/// </summary>
		public event EventHandler PositionChanged;

		/// <summary>
		/// Height 167 with 50 of 100 visible gives (int)(167f * 50 / 100) = 83 pixels. The value is
		/// truncated and not clamped.
		/// </summary>
		public void UpdateThumbHeight()
		{
			m_thumbHeight = (int)((float)Height * m_visibleRange / m_fullRange);
		}

		/// <summary>
		/// Maps FirstVisible onto 0 to Height - m_thumbHeight - 1. With Height 167, an 83-pixel
		/// thumb and 25 of a free range of 50, the offset is (int)(0.5f * 83) = 41. When the ranges
		/// are equal the thumb is pinned at 0 before the subtraction can reach zero.
		/// </summary>
		public void UpdateThumbPosition()
		{
			if (m_fullRange == m_visibleRange)
			{
				m_thumbPosition = 0;
				return;
			}
			m_thumbPosition =
				(int)((float)m_firstVisible / (m_fullRange - m_visibleRange) * (Height - m_thumbHeight - 1));
		}
		/// <summary>
		/// The height is recomputed before the offset, because the offset formula uses it.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateThumbHeight();
			UpdateThumbPosition();
		}
		#region Mouse event handlers
		/// <summary>
		/// A press on the hover color, which appears only after a move over the thumb, drags from
		/// the current offset. A press on the track centers the thumb on the pointer, clamps it,
		/// updates FirstVisible and drags from there. Other pixels do nothing.
		/// </summary>
		private void VSScroller_MouseDown(object sender, MouseEventArgs e)
		{
			Color clr = GetColorUnderMouse(e.Location);
			if (clr == m_thumbHoverColor)
			{
				m_thumbAnchor = e.Location;
				m_oldThumbPosition = m_thumbPosition;
				m_thumbState = ThumbState.Moving;
				Refresh();
			}
			else if (clr == m_trackColor)
			{
				m_thumbAnchor = e.Location;
				// For example, a click at y 20 with an 83-pixel thumb gives 20 - 41 = -21, which
				// is clamped to 0.
				m_thumbPosition = e.Location.Y - m_thumbHeight / 2;
				if (m_thumbPosition < 0) m_thumbPosition = 0;
				if (m_thumbPosition > Height - m_thumbHeight - 1)
					m_thumbPosition = Height - m_thumbHeight - 1;
				m_oldThumbPosition = m_thumbPosition;
				m_thumbState = ThumbState.Moving;
				UpdateFirstVisible();
				Refresh();
			}
		}
		private void VSScroller_MouseMove(object sender, MouseEventArgs e)
		{
			Color clr = GetColorUnderMouse(e.Location);
			switch (m_thumbState)
			{
				case ThumbState.Idle:
					if (clr == m_thumbNormalColor)
					{
						m_thumbState = ThumbState.Hovering;
						Refresh();
					}
					break;
				case ThumbState.Hovering:
					if (clr != m_thumbHoverColor)
					{
						m_thumbState = ThumbState.Idle;
						Refresh();
					}
					break;
				case ThumbState.Moving:
					// Measured from the press point, not the last move, so a long drag does not
					// accumulate rounding.
					int delta = e.Y - m_thumbAnchor.Y;
					m_thumbPosition = m_oldThumbPosition + delta;
					if (m_thumbPosition < 0)
						m_thumbPosition = 0;
					if (m_thumbPosition > Height - m_thumbHeight - 1)
						m_thumbPosition = Height - m_thumbHeight - 1;
					UpdateFirstVisible();
					Refresh();
					break;
			}
		}
		private void VSScroller_MouseUp(object sender, MouseEventArgs e)
		{
			if (m_thumbState == ThumbState.Moving)
			{
				m_thumbState = ThumbState.Idle;
				Refresh();
			}
		}
		/// <summary>
		/// A drag keeps going after the pointer leaves; only non-moving states reset to Idle.
		/// </summary>
		private void VSScroller_MouseLeave(object sender, EventArgs e)
		{
			if (m_thumbState != ThumbState.Moving)
			{
				m_thumbState = ThumbState.Idle;
				Refresh();
			}
		}
		#endregion

		/// <summary>
		/// Reverses UpdateThumbPosition and rounds down. Offset 41 of 83 gives 0.494 * 50 = 24.7,
		/// stored as 24. When VisibleRange reaches FullRange the value is 0 and the unsigned
		/// subtraction is skipped. PositionChanged is raised on every call.
		/// </summary>
		private void UpdateFirstVisible()
		{
			float percent = (float)m_thumbPosition / (Height - m_thumbHeight - 1);
			m_firstVisible = m_visibleRange >= m_fullRange ? 0 : (ulong)Math.Floor((m_fullRange - m_visibleRange) * percent);
			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);
		}

		#region Helper Methods
		/// <summary>
		/// Copies the single screen pixel at the cursor into a 1×1 bitmap and returns its color,
		/// whatever window is drawn there.
		/// </summary>
		private Color GetColorUnderMouse(Point pt)
		{
			Point aPoint = PointToScreen(pt);
			Bitmap aBmp = new Bitmap(1, 1);
			Rectangle rect = new Rectangle(aPoint.X, aPoint.Y, 1, 1);
			using (Graphics aGraphics = Graphics.FromImage(aBmp))
			{
				aGraphics.CopyFromScreen(rect.Location, Point.Empty, rect.Size);
			}
			Color clr = aBmp.GetPixel(0, 0);
			aBmp.Dispose();

			return clr;
		}

		private void VSScroller_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.None;
			g.Clear(BackColor);

			Rectangle rect = ClientRectangle;

			DrawTrack(g, rect, m_trackColor);
			// The thumb is omitted when nothing is left to scroll, so only the track is painted.
			if (m_visibleRange >= m_fullRange)
				return;
			switch (m_thumbState)
			{
				case ThumbState.Idle:
					DrawThumb(g, rect, m_thumbNormalColor);
					break;
				case ThumbState.Hovering:
					DrawThumb(g, rect, m_thumbHoverColor);
					break;
				case ThumbState.Moving:
					DrawThumb(g, rect, m_thumbSelectedColor);
					break;
			}
		}
		/// <summary>
		/// The caps and the middle fill are all m_trackWidth wide. The fill starts at y =
		/// m_trackRoundHeight and spans the control height minus both caps.
		/// </summary>
		private void DrawTrack(Graphics g, Rectangle rect, Color color)
		{
			g.DrawImage(m_bmpTrackTop, rect.Left, rect.Top, m_trackWidth, m_trackRoundHeight);
			g.DrawImage(m_bmpTrackBottom, rect.Left, rect.Bottom - m_trackRoundHeight, m_trackWidth, m_trackRoundHeight);

			Rectangle rc = new Rectangle(rect.Left, m_trackRoundHeight, m_trackWidth, rect.Height - 2 * m_trackRoundHeight);
			g.FillRectangle(new SolidBrush(color), rc);
		}
		/// <summary>
		/// The top cap starts one pixel below m_thumbPosition, and the bottom cap ends at
		/// m_thumbPosition + m_thumbHeight. With 6-pixel caps and an 83-pixel thumb at 41, the top
		/// cap covers 42–47, the fill starts at 48 with height 83 - 12 - 1 = 70, and the bottom cap
		/// covers 118–123.
		/// </summary>
		private void DrawThumb(Graphics g, Rectangle rect, Color color)
		{
			switch (m_thumbState)
			{
				case ThumbState.Idle:
					g.DrawImage(m_bmpThumbTopNormal, rect.Left + 1, rect.Top + 1 + m_thumbPosition,
						m_thumbWidth, m_thumbRoundHeight);
					g.DrawImage(m_bmpThumbBottomNormal, rect.Left + 1, rect.Top + m_thumbPosition + m_thumbHeight - m_thumbRoundHeight,
						m_thumbWidth, m_thumbRoundHeight);
					break;
				case ThumbState.Hovering:
					g.DrawImage(m_bmpThumbTopHover, rect.Left + 1, rect.Top + 1 + m_thumbPosition,
						m_thumbWidth, m_thumbRoundHeight);
					g.DrawImage(m_bmpThumbBottomHover, rect.Left + 1, rect.Top + m_thumbPosition + m_thumbHeight - m_thumbRoundHeight,
						m_thumbWidth, m_thumbRoundHeight);
					break;
				case ThumbState.Moving:
					g.DrawImage(m_bmpThumbTopSelected, rect.Left + 1, rect.Top + 1 + m_thumbPosition,
						m_thumbWidth, m_thumbRoundHeight);
					g.DrawImage(m_bmpThumbBottomSelected, rect.Left + 1, rect.Top + m_thumbPosition + m_thumbHeight - m_thumbRoundHeight,
						m_thumbWidth, m_thumbRoundHeight);
					break;
			}
			Rectangle rc = new Rectangle(rect.Left + 1, rect.Top + m_thumbPosition + 1 + m_thumbRoundHeight,
				m_thumbWidth, (short)(m_thumbHeight - 2 * m_thumbRoundHeight) - 1);
			g.FillRectangle(new SolidBrush(color), rc);
		}
		#endregion

		/// <summary>
		/// Home and End put the thumb at either end, and Down only repaints. For these keys the
		/// repaint comes first, then FirstVisible is derived from the offset, raising
		/// PositionChanged. PageUp and PageDown change nothing.
		/// </summary>
		private void VSVerticalScroller_KeyDown(object sender, KeyEventArgs e)
		{
			bool redraw = false;
			switch (e.KeyCode)
			{
				case Keys.Down:
					redraw = true;
					break;
				case Keys.Home:
					m_thumbPosition = 0;
					redraw = true;
					break;
				case Keys.End:
					m_thumbPosition = Height - m_thumbHeight - 1;
					redraw = true;
					break;
				case Keys.PageUp:
					break;
				case Keys.PageDown:
					break;
			}
			if (redraw)
			{
				Refresh();
				UpdateFirstVisible();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the default 23 × 167 size and attaches the paint, key and mouse handlers, before
		/// the constructor sets styles and reads bitmap sizes.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			DoubleBuffered = true;
			Name = "VSVerticalScroller";
			Size = new Size(23, 167);
			Paint += new PaintEventHandler(VSScroller_Paint);
			KeyDown += new KeyEventHandler(VSVerticalScroller_KeyDown);
			MouseDown += new MouseEventHandler(VSScroller_MouseDown);
			MouseLeave += new EventHandler(VSScroller_MouseLeave);
			MouseMove += new MouseEventHandler(VSScroller_MouseMove);
			MouseUp += new MouseEventHandler(VSScroller_MouseUp);
			ResumeLayout(false);
		}
	}
}
