/*
 * Draws a bar graph of bands whose left edges and heights are fractions of the control size, and
 * opens a spectrogram window on a click. Widths and heights arrive through SetInitialRectangles or
 * the HeightList setter. ResetRectangles turns them into pixel rectangles in m_rectList, which
 * OnPaint fills and MouseMove hit-tests. The rectangles are rebuilt on every resize because they
 * are stored in pixels. Hovering raises OnBandOver once per band entered, tracked by
 * m_currentMouseOverBandIndex, and MouseLeave clears that index.
 */
namespace Alto.Controls
{
	using Alto.DSP;
	using static SpectrogramDisplay;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// Receives the zero-based index into m_rectList of the band the mouse has just moved over.
	/// </summary>
	public delegate void OnBandOverEventHandler( int iBandOverIndex );

	public class SpectrumControl : UserControl
	{

		#region Events

		/// <summary>
		/// Raised from MouseMove only when the hovered band differs from the last one reported, so
		/// nothing fires while the pointer stays within one band.
		/// </summary>
		public event OnBandOverEventHandler OnBandOver;

		#endregion

		#region Private Properties

		/// <summary>
		/// Fractional left edge of each band, from 0 to 1 of the control width; band i ends where
		/// band i+1 starts. ResetRectangles loops over this list's count, so it sets the number of
		/// bars.
		/// </summary>
		List<float> m_widthList;
		/// <summary>
		/// Bar heights as fractions of the control height, one per entry of m_widthList. They are
		/// stored as given: only the HeightList getter clamps them, and ResetRectangles turns NaN
		/// into 0.
		/// </summary>
		List<float> m_heightList;

		/// <summary>
		/// Each rectangle in the list represents the bar drawn for one band
		/// </summary>
		List<System.Drawing.RectangleF> m_rectList;

		/// <summary>
		/// Kept within 0..1 by the DefaultHeight setter.
		/// </summary>
		float m_defaultHeight = 0.7f;

		Color m_backColor1 = Color.White;
		Color m_backColor2 = Color.White;

		Color m_barColor1 = Color.Black;
		Color m_barColor2 = Color.Black;

		Color m_rectEdgeColor = Color.Green;

		System.Windows.Forms.Cursor m_cursor;

		/// <summary>
		/// -1 means no band is hovered, so entering any band, index 0 included, fires OnBandOver.
		/// </summary>
		int m_currentMouseOverBandIndex = -1;

		IContainer components = null;

		#endregion

		#region Properties

		/// <summary>
		/// List of float values representing heights from 0 to 1
		/// </summary>
		public List<float> HeightList
		{
			// Replaces only the heights and keeps the existing width list; ResetRectangles does
			// nothing until both lists have been set.
			set
			{
				this.m_heightList = value;
				this.ResetRectangles();
				this.Invalidate();
			}
			// Returns a new list clamped to 0..1, so {-0.2, 0.5, 1.3} gives {0, 0.5, 1}. NaN
			// passes through because both comparisons are false. A null list yields an empty list,
			// and edits to the result do not reach the control.
			get
			{
				List<float> bandList = new List<float>();
				if ( this.m_heightList != null )
				{
					foreach ( float val in this.m_heightList )
					{
						if ( val < 0 )
						{
							bandList.Add( 0 );
						}
						else if ( val > 1 )
						{
							bandList.Add( 1 );
						}
						else
						{
							bandList.Add( val );
						}
					}
				}

				return bandList;
			}
		}

		public float DefaultHeight
		{
			get
			{
				return this.m_defaultHeight;
			}
			// Values above 1 become 1 and values below 0 become 0; NaN is stored unchanged because
			// both comparisons fail.
			set
			{
				this.m_defaultHeight = value;
				if ( this.m_defaultHeight > 1 )
				{
					this.m_defaultHeight = 1;
				}
				if ( this.m_defaultHeight < 0 )
				{
					this.m_defaultHeight = 0;
				}
			}
		}

		public Color BackgroundColor1
		{
			set
			{
				// The background gradient runs from top to bottom, from this color to
				// BackgroundColor2.
				this.m_backColor1 = value;
				this.Invalidate();
			}
		}

		public Color BackgroundColor2
		{
			set
			{
				this.m_backColor2 = value;
				this.Invalidate();
			}
		}

		public Color BarColor1
		{
			set
			{
				this.m_barColor1 = value;
				this.Invalidate();
			}
		}

		public Color BarColor2
		{
			set
			{
				this.m_barColor2 = value;
				this.Invalidate();
			}
		}

		public Color BarEdgeColor
		{
			set
			{
				this.m_rectEdgeColor = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Constructor

		public SpectrumControl()
		{
			this.InitializeComponent();

			this.m_rectList = new List<RectangleF>();
			// Replaces the Default cursor set in InitializeComponent with one built from the
			// magnifier bitmap's icon handle; MouseMove applies it again on every move.
			this.m_cursor =
				new Cursor( global::Alto.Properties.Resources.CursorMagnifier.GetHicon() );
			this.Cursor = this.m_cursor;
		}

		#endregion

		#region Public Methods

		public void SetInitialRectangles( List<float> widthList, List<float> heightList )
		{
			// Both lists are kept by reference, so later changes to the caller's lists take effect
			// only on the next rebuild, either a resize or a HeightList assignment.
			this.m_widthList = widthList;
			this.m_heightList = heightList;
			this.ResetRectangles();
			this.Invalidate();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Create all rectangles based on their width and height values
		/// alongside this control's width and height
		/// </summary>
		void ResetRectangles()
		{
			// Until both lists exist, the previous rectangles stay as they are.
			if ( this.m_widthList == null || this.m_heightList == null )
			{
				return;
			}

			this.m_rectList.Clear();
			for ( int i = 0; i < this.m_widthList.Count; i++ )
			{
				RectangleF rect = new RectangleF();
				// Heights are indexed by the width index, so the height list needs at least as
				// many entries as the width list.
				float val = this.m_heightList[ i ];
				if ( Single.IsNaN( val ) )
				{
					val = 0;
				}
				// Bars grow up from the bottom edge. Example: with Width 200, Height 100, widths
				// {0, 0.25, 0.5} and a height of 0.5 for band 0, the result is Y 50, Height 50, X
				// 0 and Width 200*0.25-0 = 50.
				rect.Y = this.Height - ( this.Height * val );
				rect.Height = ( this.Height * val );
				rect.X = this.Width * this.m_widthList[ i ];
				// The last band has no following start, so its width is set to the whole control
				// width and the bar reaches at least to the right edge.
				if ( i + 1 == this.m_widthList.Count )
				{
					rect.Width = this.Width;
				}
				else
				{
					rect.Width = ( this.Width * this.m_widthList[ i + 1 ] ) -
						rect.X;
				}
				this.m_rectList.Add( rect );
			}
		}

		#endregion

		#region Overrided Methods

		protected override void OnPaint( PaintEventArgs e )
		{
			try
			{

				e.Graphics.Clear( Color.White );
				// LinearGradientBrush throws ArgumentException for a rectangle with zero width or
				// height, such as a collapsed control, and the catch below reports it.
				LinearGradientBrush backBrush = new LinearGradientBrush(
					this.ClientRectangle, this.m_backColor1, this.m_backColor2, 90 );

				e.Graphics.FillRectangle( backBrush, this.ClientRectangle );
				backBrush.Dispose();

				if ( this.m_rectList != null )
				{
					// The blend puts its first color at the top, its second 30% of the way down,
					// and its third from 80% down to the bottom.
					ColorBlend blend = new ColorBlend(3);
					Color from = Color.FromArgb( 255, 231, 65 );
					Color to = Color.FromArgb( 254, 60, 35 );
					Color belowTmx = Color.FromArgb( 51, 125, 182 );
					blend.Colors = new Color[] { from, to, belowTmx, belowTmx };
					blend.Positions = new float[] { 0, 0.3f, 0.8f, 1 };

					// One brush spans the whole control, so a bar's colors depend on the pixel
					// rows it covers, and a short bar shows only the lower colors. Setting
					// InterpolationColors overrides the Red and Yellow given here.
					backBrush = new LinearGradientBrush(
						new RectangleF( 0, 0, this.Width, this.Height ),
						Color.Red, Color.Yellow, 90 );
					foreach ( RectangleF rec in this.m_rectList )
					{

						RectangleF finalRec = rec;
						// Heights above 1 or below 0 give a Y outside the control. Y is pulled
						// back into 0..Height, but Height is left as it is.
						if ( finalRec.Y < 0 )
						{
							finalRec.Y = 0;
						}
						if ( finalRec.Y > this.Height )
						{
							finalRec.Y = this.Height;
						}

						// Bands of zero height get neither a fill nor an edge.
						if ( finalRec.Height != 0 )
						{
							backBrush.InterpolationColors = blend;
							e.Graphics.FillRectangle( backBrush, finalRec );

							Pen triggerPen = new Pen( this.m_rectEdgeColor );

							e.Graphics.DrawRectangle(
								triggerPen, finalRec.X, finalRec.Y, finalRec.Width, finalRec.Height );

							triggerPen.Dispose();
						}
					}
					backBrush.Dispose();
				}
			}
			catch ( ArgumentException err )
			{
				// Shows the full exception text in a message box and lets painting end normally.
				MessageBox.Show( err.ToString() );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Event Handlers

		void SpectrumControl_Resize( Object sender, EventArgs e )
		{
			// The rectangles are in pixels, so they must be rebuilt for the new size; Refresh then
			// repaints at once.
			this.ResetRectangles();
			this.Refresh();
		}

		void SpectrumControl_MouseMove( object sender, MouseEventArgs e )
		{
			this.Cursor = this.m_cursor;
			if ( this.OnBandOver != null )
			{
				// Bands are scanned in order. When the hovered band is already the current one, no
				// event fires and the scan continues.
				foreach ( RectangleF rect in this.m_rectList )
				{
					/* The rectangle we use captures the bar width (.X and .Width)
					 * alongside the full height of our control, this way we are 
					 * able to capture when the user's mouse is over certain band */

					RectangleF bandRect = new RectangleF( rect.X, 0, rect.Width, this.Height );

					/* Check if the mouse is over rect */
					if ( bandRect.Contains( e.Location ) )
					{
						// RectangleF compares by value, so IndexOf returns the first band with
						// identical geometry.
						int indexOver = this.m_rectList.IndexOf( rect );

						/* Invoke Callbalck if only it's a different band index than
						 * the current one */
						if ( indexOver != this.m_currentMouseOverBandIndex )
						{

							this.OnBandOver( indexOver );
							this.m_currentMouseOverBandIndex = indexOver;

							return;
						}
					}
				}
			}
		}

		void SpectrumControl_MouseLeave( object sender, EventArgs e )
		{
			// Clearing the index makes re-entering the same band fire OnBandOver again.
			this.m_currentMouseOverBandIndex = -1;
		}

		#endregion

		void SpectrumControl_MouseDown( object sender, MouseEventArgs e )
		{
			// The parent must be an AudioAssetControl, or the cast throws InvalidCastException.
			AudioFile file = ( (AudioAssetControl)this.Parent ).AudioFile;

			int fft = 512;
			uint window = 512;

			// Analyses the whole file with a 512-point FFT and a 512-sample Hanning window at the
			// file's sample rate.
			Spectrogram spectro = new Spectrogram(
				file.Data,
				fft,
				window,
				Window.WindowType.Hanning,
				file.SampleRate );

			SpectrogramForm form = new SpectrogramForm();
			form.SpectrogramDisplay.AnalysisSettings = new SpectrogramAnalysisSettings();
			form.SpectrogramDisplay.Spectrogram = spectro;
			form.SpectrogramDisplay.ColorPalette = SpectrogramDisplayParameters.Palette.Color2;
			// ShowDialog blocks until the spectrogram window is closed.
			form.ShowDialog();
		}

		#region Component Designer generated code

		/// <summary>
		/// DoubleBuffered makes each OnPaint, which clears and refills the whole control, draw
		/// off-screen first. The mouse and resize handlers are attached here.
		/// </summary>
		void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SpectrumControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.DoubleBuffered = true;
			this.Name = "SpectrumControl";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.SpectrumControl_MouseDown );
			this.MouseLeave += new System.EventHandler( this.SpectrumControl_MouseLeave );
			this.MouseMove += new System.Windows.Forms.MouseEventHandler( this.SpectrumControl_MouseMove );
			this.Resize += new System.EventHandler( this.SpectrumControl_Resize );
			this.ResumeLayout( false );
		}

		#endregion
	}
}
