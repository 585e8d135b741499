using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Alto.Controls
{
	/// <summary>
	/// Draws signals into a cached bitmap and starts or stops playback on mouse down, keeping its
	/// paired view in step.
	/// </summary>
	public class SignalDisplay : UserControl
	{
		#region Public properties

		/// <summary>
		/// Get or set the signal array that will be displayed by this instance.
		/// </summary>
		[Browsable(false)]
		public Signal[] Signals
		{
			get { return m_params.Signals; }
			set 
			{ 
				m_params.Signals = value;
				// The bitmap is also cleared so the next paint renders the new signals.
				m_params.Peaks = null;	// invalidate current data
				ClearBitmap();
			}
		}

		[Browsable(false)]
		public Bitmap Bitmap
		{
			get { return m_bitmap; }
		}

		/// <summary>
		/// Set if we accept dropped files onto this control.
		/// </summary>
		[Category("Signal Display")]
		[Description("Do we accept dropped files?")]
		public bool AcceptDroppedFiles
		{
			get{return m_bAcceptDroppedFiles;}
			set{m_bAcceptDroppedFiles=value;}
		}

		/// <summary>
		/// Set/get how to draw the signal
		/// </summary>
		[Category("Signal Display")]
		[Description("Filling mode.")]
		public SignalDisplayParameters.FillingMode FillingMode
		{
			get { return m_params.SignalFillingMode; }
			set { m_params.SignalFillingMode = value; }
		}

		/// <summary>
		/// Set/get the signal first color.
		/// </summary>
		[Category("Signal Display")]
		[Description("First color of the signal.")]
		public Color SignalColor1
		{
			get { return m_params.SignalColor1; }
			set { m_params.SignalColor1 = value; }
		}

		/// <summary>
		/// Set/get the signal second color.
		/// </summary>
		[Category("Signal Display")]
		[Description("Second color of the signal.")]
		public Color SignalColor2
		{
			get { return m_params.SignalColor2; }
			set { m_params.SignalColor2 = value; }
		}

		/// <summary>
		/// Set/get the signal edges color.
		/// </summary>
		[Category("Signal Display")]
		[Description("Color of the signal edges.")]
		public Color EdgeColor
		{
			get { return m_params.EdgeColor; }
			set { m_params.EdgeColor = value; }
		}

		/// <summary>
		/// Set/get the background first color.
		/// </summary>
		[Category("Signal Display")]
		[Description("First color for the background.")]
		public Color BackgroundColor1
		{
			get { return m_params.BackColor1; }
			set { m_params.BackColor1 = value; }
		}

		/// <summary>
		/// Set/get the background second color.
		/// </summary>
		[Category("Signal Display")]
		[Description("Second color for the background.")]
		public Color BackgroundColor2
		{
			get { return m_params.BackColor2; }
			set { m_params.BackColor2 = value; }
		}

		/// <summary>
		/// Set/get the background gradient angle.
		/// </summary>
		[Category("Signal Display")]
		[Description("Gradient angle for the background.")]
		public float BackAngle
		{
			get { return m_params.BackAngle; }
			set { m_params.BackAngle = value; }
		}

		/// <summary>
		/// Set/get the feature data. If not null, this will be show under the signal.
		/// </summary>
		[Category("Signal Display")]
		[Description("List of points in the range [0..1][0..1] representing feature data.")]
		public List<PointF> FeatureData
		{
			get { return m_params.FeatureData; }
			set { m_params.FeatureData = value; }
		}

		/// <summary>
		/// Set/get the feature data palette.  This will be used to color the data.
		/// </summary>
		[Category("Signal Display")]
		[Description("Palette to use when using feature data.")]
		public Palettes FeaturePalette
		{
			get { return m_params.FeaturePalette; }
			set { m_params.FeaturePalette = value; }
		}

		/// <summary>
		/// Set/get the region display parameters.
		/// </summary>
		[Category("Signal Display")]
		[Description("Display parameters for the regions.")]
		public RegionDisplayParameters RegionParameters
		{
			get { return m_params.RegionParameters; }
			set { m_params.RegionParameters=value; }
		}


		/// <summary>
		/// Set/get the regions array that will be displayed by this instance (as segments).
		/// </summary>
		[Category("Signal Display")]
		[Description("List of regions.")]
		public List<Segment<object>> Regions
		{
			get { return m_params.Regions; }
			set 
			{ m_params.Regions = value;
				ClearBitmap();
			}
		}

		/// <summary>
		/// Set/get the markers display parameters.
		/// </summary>
		[Category("Signal Display")]
		[Description("Display parameters for the markers.")]
		public MarkerDisplayParameters MarkerParameters
		{
			get { return m_params.MarkerParameters; }
			set { m_params.MarkerParameters=value; }
		}


		/// <summary>
		/// Set/get the markers array that will be displayed by this instance (as segments).
		/// </summary>
		[Category("Signal Display")]
		[Description("List of markers.")]
		public List<Segment<float>> Markers
		{
			get { return m_params.Markers; }
			set 
			{ m_params.Markers = value;
				ClearBitmap();
			}
		}

		/// <summary>
		/// Get/set the index of the first sample to display.
		/// </summary>
		[Category("Signal Display")]
		[Description("Display start offset.")]
		public uint DisplayStartOffset
		{
			get { return m_params.DisplayStartOffset; }
			set { m_params.DisplayStartOffset = value; }
		}

		/// <summary>
		/// Get/set the index of the last sample to display.
		/// </summary>
		[Category("Signal Display")]
		[Description("Display end offset.")]
		public uint DisplayEndOffset
		{
			get { return m_params.DisplayEndOffset; }
			set { m_params.DisplayEndOffset = value; }
		}

		/// <summary>
		/// Get or set the position of the playback vertical bar.
		/// </summary>
		[Category("Signal Display")]
		[Description("Playback offset.")]
		public float PlaybackOffset
		{
			get { return m_params.PlaybackOffset; }
			set { m_params.PlaybackOffset = value; }
		}

		#endregion
		#region Private members

		SignalDisplayParameters m_params = new SignalDisplayParameters();

		#endregion

		public SignalDisplay()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// ResizeRedraw makes a resize repaint the whole control. Double buffering avoids
			// flicker when the bitmap is blitted.
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			MouseDown += new MouseEventHandler(SignalDisplay_MouseDown);

			m_playCursor = new Cursor(Alto.Properties.Resources.PlayCursor.GetHicon());
			m_stopCursor = new Cursor(Alto.Properties.Resources.StopCursor.GetHicon());

			this.Cursor = m_playCursor;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The cached bitmap has the old size, so it must be rebuilt at the new Width and
			// Height.
			ClearBitmap();
		}

		[EditorBrowsable(EditorBrowsableState.Always)]
		protected override void OnPaint(PaintEventArgs e)
		{
			// Do nothing at design time
			//
			if (DesignMode)
				return;

			// Create a bitmap at runtime
			//
			Rectangle r = new Rectangle(0, 0, Width, Height);
			// The rendered bitmap is cached and only rebuilt when it is null. Setters that do not
			// clear it, such as colours, offsets and PlaybackOffset, show up only after
			// ForceRedraw, a resize or a new signal, region or marker list.
			if (m_bitmap == null)
				m_bitmap = SignalDisplayRenderer.Render(e.Graphics, ref r, ref m_params);

			// Draw the bitmap if available
			//
			if (m_bitmap != null)
				e.Graphics.DrawImage(m_bitmap, 0, 0);
		}

		private bool m_bAcceptDroppedFiles = false;

		private Bitmap m_bitmap = null;

		private void ClearBitmap()
		{
			if (m_bitmap != null)
				m_bitmap.Dispose();
			m_bitmap = null;
		}

		/// <summary>
		/// Force a redraw.
		/// </summary>
		public void ForceRedraw()
		{
			ClearBitmap();
			// Refresh repaints at once, so the new bitmap is rendered before this call returns.
			Refresh();
		}

		private Cursor m_playCursor;
		private Cursor m_stopCursor;

		/// <summary>
		/// The engine mode decides what a click does. While playing, this view drops its progress
		/// callback and hides its playback line. While stopped, it shows the stop cursor and resets
		/// the paired view. Play() is called in both cases, and refresh is turned back on unless
		/// this view's own asset was the one playing.
		/// </summary>
		private void SignalDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			bool me = false;
			if( (Globals.Playback.EngineMode == Playback.Mode.PlayBack) )
			{
				Cursor = m_playCursor;

				((AudioAssetControl)Parent).PlaybackRefresh=false;
				Globals.Playback.ProgressCallback = null;
				// A negative offset is written whenever playback stops. The same value is set in
				// PlaybackFinished.
				m_params.PlaybackOffset = -1.0f;
				// UserData must be a string or null, or this cast throws. A match on the parent
				// name means this view owns the running playback, so the click only stops it.
				if( (String)Globals.Playback.UserData == Parent.Name ) me = true;
			}
			else if( (Globals.Playback.EngineMode ==  Playback.Mode.None) )
			{
				Cursor = m_stopCursor;

				((AudioAssetControl)Parent).PlaybackRefresh=false;

				// Pairing depends on the parent names "m_audioAssetControl1" and
				// "m_audioAssetControl2". Renaming either one silently stops the other view from
				// being reset. The parent must be an AudioAssetControl inside a WaveformsPanel, or
				// these casts throw.
				if( Parent.Name == "m_audioAssetControl1" )
				{
					((WaveformsPanel)Parent.Parent).AudioAsset2.SignalDisplay.PlaybackFinished();
					((WaveformsPanel)Parent.Parent).AudioAsset2.SignalDisplay.Cursor = m_playCursor;
				}

				if( Parent.Name == "m_audioAssetControl2" )
				{
					((WaveformsPanel)Parent.Parent).AudioAsset1.SignalDisplay.PlaybackFinished();
					((WaveformsPanel)Parent.Parent).AudioAsset1.SignalDisplay.Cursor = m_playCursor;
				}
			}
			((AudioAssetControl)Parent).Play();
			if( !me ) ((AudioAssetControl)Parent).PlaybackRefresh=true;
		}

		/// <summary>
		/// The paired view calls this to put the cursor, the callback and the playback line back
		/// into the stopped state.
		/// </summary>
		public void PlaybackFinished()
		{
			this.Cursor = m_playCursor;	// play
			((AudioAssetControl)Parent).PlaybackRefresh=false;
			Globals.Playback.ProgressCallback = null;
			m_params.PlaybackOffset = -1.0f;
			ForceRedraw();
		}

	  /// <summary> 
	   /// Clean up any resources being used.
	   /// </summary>
	  protected override void Dispose( bool disposing )
	  {
		 if( disposing )
		 {
			if (components != null) 
			{
			   components.Dispose();
			}
			ClearBitmap();
		 }
		 base.Dispose( disposing );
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
			// SignalDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SignalDisplay";
			this.Size = new System.Drawing.Size(366, 143);
			this.ResumeLayout(false);
		}
		#endregion
    private System.ComponentModel.IContainer components;
	}
}
