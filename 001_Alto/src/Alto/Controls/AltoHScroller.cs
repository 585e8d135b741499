/*
 * Draws a horizontal scroll bar from bitmap end caps and flat fills, and maps a thumb position in
 * pixels to and from a FirstVisible value between 0 and FullRange minus VisibleRange. Setting
 * FullRange, VisibleRange or FirstVisible recomputes the thumb width and position and repaints.
 * Dragging, clicking the track, or pressing Home or End works the other way: the thumb moves
 * first, then UpdateFirstVisible derives the value and raises PositionChanged. Hit-testing reads
 * the screen pixel under the cursor and compares it with the thumb and track colors, so what is
 * painted decides what a press hits. A three-state field picks both the bitmaps and the fill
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
	public class AltoHScroller : UserControl
	{
		#region Attributes
		// states
		private enum ThumbState { Idle, Hovering, Moving }

		// value related 
		ulong m_fullRange = 100;
		/// <summary>
		/// The thumb width is Width scaled by VisibleRange over FullRange, so the defaults of 50
		/// out of 100 make the thumb half as wide as the control.
		/// </summary>
		ulong m_visibleRange = 50;
		ulong m_firstVisible = 0;
		long m_smallIncrement = 1;
		long m_largeIncrement = 10;
		/// <summary>
		/// Thumb length in pixels along the track, replaced by UpdateThumbWidth when a range,
		/// FirstVisible or the size changes.
		/// </summary>
		int m_thumbWidth = 12;
		/// <summary>
		/// Left edge of the thumb in client pixels; the mouse and key handlers keep it between 0
		/// and Width - m_thumbWidth - 1.
		/// </summary>
		private int m_thumbPosition;

		// bitmap object
		static Bitmap m_bmpThumbRightNormal = 
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_RIGHT_NORMAL");
		/// <summary>
		/// Loaded once per type from the project resources. Each state has a left and a right cap,
		/// and the thumb's middle is filled with a flat color between them.
		/// </summary>
		static Bitmap m_bmpThumbLeftNormal = 
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_LEFT_NORMAL");
		static Bitmap m_bmpThumbRightHover = 
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_RIGHT_HOVER");
		static Bitmap m_bmpThumbLeftHover = 
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_LEFT_HOVER");
		static Bitmap m_bmpThumbRightSelected = 
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_RIGHT_SELECTED");
		static Bitmap m_bmpThumbLeftSelected = 
			(Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_THUMB_LEFT_SELECTED");
		static Bitmap m_bmpTrackRight = (Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_TRACK_RIGHT");
		static Bitmap m_bmpTrackLeft = (Bitmap)Resources.ResourceManager.GetObject("ALTO_SCROLLER_TRACK_LEFT");


		// color settings
		private Color m_thumbNormalColor = Color.FromArgb(150, 164, 182);
		/// <summary>
		/// These colors are also hit-test keys: the mouse handlers compare the screen pixel under
		/// the cursor with them to tell thumb from track.
		/// </summary>
		private Color m_thumbHoverColor = Color.FromArgb(176, 188, 202);
		private Color m_thumbSelectedColor = Color.FromArgb(198, 208, 221);
		private Color m_trackColor = Color.FromArgb(100, 116, 136);

		/// <summary>
		/// Idle becomes Hovering over a normal-colored pixel. Moving starts on a press over the
		/// hover color or the track. MouseUp returns to Idle, and MouseLeave does so only outside a
		/// drag.
		/// </summary>
		private ThumbState m_thumbState = ThumbState.Idle;
		/// <summary>
		/// The pointer location and thumb position captured at the press; during a drag the thumb
		/// sits at the captured position plus the horizontal distance from this anchor.
		/// </summary>
		private Point m_thumbAnchor = Point.Empty;
		private int m_oldThumbPosition = 0;

		/// <summary>
		/// Cap and track sizes read from the bitmaps in the constructor; they stay zero until then.
		/// </summary>
		int m_thumbRoundWidth = 0;
		int m_thumbHeight = 0;
		int m_trackRoundWidth = 0;
		int m_trackHeight = 0;

		private IContainer components = null;
		#endregion

		/// <summary>
		/// Constructor method
		/// </summary>
		public AltoHScroller()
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

			// Only the right-hand bitmaps are measured; the left caps are drawn at these same
			// sizes.
			m_thumbRoundWidth = m_bmpThumbRightNormal.Width;
			m_thumbHeight = m_bmpThumbRightNormal.Height;
			m_trackRoundWidth = m_bmpTrackRight.Width;
			m_trackHeight = m_bmpTrackRight.Height;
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
				UpdateThumbWidth();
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
				UpdateThumbWidth();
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
				// The position is computed with the thumb width left by the previous update, and
				// the width is recomputed after it.
				UpdateThumbPosition();
				UpdateThumbWidth();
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
		/// Define event
		/// </summary>
		public event EventHandler PositionChanged;

		/// <summary>
		/// Float ratio, truncated. Width 204 with 50 of 100 visible gives (int)(204f * 50 / 100) =
		/// 102 pixels. Nothing clamps it, and painting skips the thumb when VisibleRange is not
		/// below FullRange.
		/// </summary>
		public void UpdateThumbWidth()
		{
			m_thumbWidth = (int)((float)Width * m_visibleRange / m_fullRange);
		}

		/// <summary>
		/// Spreads FirstVisible over the pixel span 0 to Width - m_thumbWidth - 1. With Width 204,
		/// a 102-pixel thumb and 25 out of a free range of 50, the position is (int)(0.5f * 101) =
		/// 50. Equal ranges leave nothing to scroll, so the thumb is pinned at 0 before the
		/// subtraction can reach zero.
		/// </summary>
		public void UpdateThumbPosition()
		{
			if (m_fullRange == m_visibleRange)
			{
				m_thumbPosition = 0;
				return;
			}
			m_thumbPosition =
				(int)((float)m_firstVisible / (m_fullRange - m_visibleRange) * (Width - m_thumbWidth - 1));
		}
		/// <summary>
		/// A width change alters both the thumb length and the pixel span. The width is recomputed
		/// first because the position formula uses it.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateThumbWidth();
			UpdateThumbPosition();
		}
		#region Mouse event handlers
		/// <summary>
		/// A press on the hover color starts a drag from the current position. That color only
		/// appears after a move over the thumb has switched it to Hovering. A press on the track
		/// centers the thumb on the pointer, clamps it, updates FirstVisible at once and then drags
		/// from there. Other pixels are ignored.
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
				// For example, a click at x 10 with a 102-pixel thumb gives 10 - 51 = -41, which
				// is clamped to 0.
				m_thumbPosition = e.Location.X - m_thumbWidth / 2;
				if (m_thumbPosition < 0) m_thumbPosition = 0;
				if (m_thumbPosition > Width - m_thumbWidth - 1)
					m_thumbPosition = Width - m_thumbWidth - 1;
				m_oldThumbPosition = m_thumbPosition;
				m_thumbState = ThumbState.Moving;
				UpdateFirstVisible();
				Refresh();
			}
		}
		private void VSScroller_MouseMove(object sender, MouseEventArgs e)
		{
			// The pixel is read on every move, but it only matters for switching hover on and off;
			// while Moving, only the pointer's X is used.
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
					// The offset is measured from the press point rather than the previous move,
					// so truncation does not build up over a drag.
					int delta = e.X - m_thumbAnchor.X;
					m_thumbPosition = m_oldThumbPosition + delta;
					if (m_thumbPosition < 0)
						m_thumbPosition = 0;
					if (m_thumbPosition > Width - m_thumbWidth - 1)
						m_thumbPosition = Width - m_thumbWidth - 1;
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
		/// A drag continues after the pointer leaves the control; only a non-moving state falls
		/// back to Idle.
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
		/// Inverse of UpdateThumbPosition: the fraction of the free pixel span, times FullRange -
		/// VisibleRange, rounded down. Position 50 of 101 gives 0.495 * 50 = 24.75, stored as 24,
		/// so a round trip through pixels can lose a unit. A VisibleRange at or above FullRange
		/// yields 0 without the unsigned subtraction. PositionChanged fires on every call.
		/// </summary>
		private void UpdateFirstVisible()
		{
			float percent = (float)m_thumbPosition / (Width - m_thumbWidth - 1);
			m_firstVisible = m_visibleRange >= m_fullRange ? 0 : (ulong)Math.Floor((m_fullRange - m_visibleRange) * percent);
			if (PositionChanged != null) PositionChanged(this, EventArgs.Empty);
		}

		#region Helper Methods
		/// <summary>
		/// Converts the client point to screen coordinates and copies that one pixel into a 1×1
		/// bitmap. The result is whatever is visible there, including any window covering the
		/// control.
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
			// The color fields are reset here to their initial values, and the track and thumb are
			// drawn in them, which is what the pixel comparisons in the mouse handlers look for.
			m_thumbNormalColor = Color.FromArgb(150, 164, 182);
			m_thumbHoverColor = Color.FromArgb(176, 188, 202);
			m_thumbSelectedColor = Color.FromArgb(198, 208, 221);
			m_trackColor = Color.FromArgb(100, 116, 136);

			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.None;
			g.Clear(BackColor);
			Rectangle rect = ClientRectangle;
			DrawTrack(g, rect, m_trackColor);
			// The thumb's fill color follows the state, so the hover color is on screen only while
			// hovering.
			if (m_visibleRange < m_fullRange) // if scroll bar is not all space
			{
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
		}
		/// <summary>
		/// Draws both track caps at their bitmap size, then fills the full control height between
		/// them, starting at x = m_trackRoundWidth.
		/// </summary>
		private void DrawTrack(Graphics g, Rectangle rect, Color color)
		{
			g.DrawImage(m_bmpTrackLeft, rect.Left, rect.Top, m_trackRoundWidth, m_trackHeight);
			g.DrawImage(m_bmpTrackRight, rect.Right - m_trackRoundWidth, rect.Top, m_trackRoundWidth, m_trackHeight);

			Rectangle rc = new Rectangle(m_trackRoundWidth, rect.Top, rect.Width - 2 * m_trackRoundWidth, rect.Height);
			g.FillRectangle(new SolidBrush(color), rc);
		}
		/// <summary>
		/// The left cap sits at m_thumbPosition and the right cap ends one pixel past
		/// m_thumbPosition + m_thumbWidth; both are one pixel below the top.
		/// </summary>
		private void DrawThumb(Graphics g, Rectangle rect, Color color)
		{
			switch (m_thumbState)
			{
				case ThumbState.Idle:
					g.DrawImage(m_bmpThumbLeftNormal, rect.Left + m_thumbPosition, rect.Top + 1,
						m_thumbRoundWidth, m_thumbHeight);
					g.DrawImage(m_bmpThumbRightNormal, rect.Left + 1 + m_thumbPosition + m_thumbWidth - m_thumbRoundWidth, rect.Top + 1,
						m_thumbRoundWidth, m_thumbHeight);
					break;
				case ThumbState.Hovering:
					g.DrawImage(m_bmpThumbLeftHover, rect.Left + m_thumbPosition, rect.Top + 1,
						m_thumbRoundWidth, m_thumbHeight);
					g.DrawImage(m_bmpThumbRightHover, rect.Left + 1 + m_thumbPosition + m_thumbWidth - m_thumbRoundWidth, rect.Top + 1,
						m_thumbRoundWidth, m_thumbHeight);
					break;
				case ThumbState.Moving:
					g.DrawImage(m_bmpThumbLeftSelected, rect.Left + m_thumbPosition, rect.Top + 1,
						m_thumbRoundWidth, m_thumbHeight);
					g.DrawImage(m_bmpThumbRightSelected, rect.Left + 1 + m_thumbPosition + m_thumbWidth - m_thumbRoundWidth, rect.Top + 1,
						m_thumbRoundWidth, m_thumbHeight);
					break;
			}
			// With 6-pixel caps, a 102-pixel thumb at 50 gets a fill from 56 that is 102 - 12 + 1
			// = 91 wide. It ends at 147, where the right cap starts (1 + 50 + 102 - 6).
			Rectangle rc = new Rectangle(rect.Left + m_thumbPosition + m_thumbRoundWidth, rect.Top + 1,
				(short)(m_thumbWidth - 2 * m_thumbRoundWidth) + 1, m_thumbHeight);
			g.FillRectangle(new SolidBrush(color), rc);
		}
		#endregion

		/// <summary>
		/// Home and End move the thumb to either end, and Left only repaints. For those three keys
		/// the thumb is repainted first, then FirstVisible is derived from its position, which
		/// raises PositionChanged. The other listed keys change nothing.
		/// </summary>
		private void VSVerticalScroller_KeyDown(object sender, KeyEventArgs e)
		{
			bool redraw = false;
			switch (e.KeyCode)
			{
				case Keys.Left:
					redraw = true;
					break;
				case Keys.Home:
					m_thumbPosition = 0;
					redraw = true;
					break;
				case Keys.End:
					m_thumbPosition = Width - m_thumbWidth - 1;
					redraw = true;
					break;
				case Keys.PageUp:
					break;
				case Keys.PageDown:
					break;
				case Keys.Up:
					break;
				case Keys.Right:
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
		/// Sets the default 204 × 12 size and wires the paint, key and mouse handlers. The
		/// constructor calls it before setting styles and reading bitmap sizes.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			DoubleBuffered = true;
			Name = "ALTOHScroller";
			Size = new Size(204, 12);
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
