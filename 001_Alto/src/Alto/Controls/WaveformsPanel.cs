/*
 * Lays out two audio asset views side by side and paints the space around them as one surface. The
 * reference file and language settings are passed on to the two child controls, and the second
 * child is hidden when the project has exactly one language. When visibility changes, it compares
 * the current project's hash code with the last one seen and resets both children if they differ.
 * OnPaint draws a background bitmap bottom-aligned with the first child, fills the gaps beside it
 * and draws a line midway between the children.
 */
namespace Alto.Controls
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	public class WaveformsPanel : UserControl
	{
		#region Private Properties

		/// <summary>
		/// Loaded in OnLoad and disposed by the finalizer; OnPaint reads its size, so painting
		/// relies on OnLoad having run.
		/// </summary>
		Bitmap m_mapBitmap;

		string m_referenceFile = "";
		string m_language1 = "";
		string m_language2 = "";

		/// <summary>
		/// We use the project's hash code as a quick method to compare
		/// whether the project's properties have change during
		/// AlTO's execution
		/// </summary>
		int m_beforeAlotProjectHashCode = Int32.MinValue;

		System.ComponentModel.IContainer components = null;
		AudioAssetControl m_audioAssetControl1;
		AudioAssetControl m_audioAssetControl2;

		#endregion

		#region Public Properties

		public string ReferenceFile
		{
			get
			{
				return this.m_referenceFile;
			}

			set
			{
				this.m_referenceFile = value;

				// An empty string leaves both children untouched.
				if ( this.m_referenceFile != "" )
				{
					this.m_audioAssetControl1.UpdateControls(
						this.m_referenceFile );

					// OnLoad sets both children visible, so a hide done here before the panel
					// loads is undone.
					if ( Globals.Project.SourceProject.Languages.Count != 1 )
					{
						this.m_audioAssetControl2.UpdateControls(
							this.m_referenceFile );
					}
					else
						this.m_audioAssetControl2.Visible = false;
				}
			}
		}

		public string Language1
		{
			get
			{
				return this.m_language1;
			}
			set
			{
				this.m_language1 = value;
				this.m_audioAssetControl1.Language = this.m_language1;
			}
		}
        
        public string Language2
        {
            get
            {
				// Reads back from the child, whereas Language1 returns the stored field.
				return this.m_audioAssetControl2.Language;
            }
            set
            {
                this.m_language2 = value;

				this.m_audioAssetControl2.Language = this.m_language2;
            }
        }

		/// <summary>
		/// Get the AudioAsset for File 1
		/// </summary>
		public AudioAssetControl AudioAsset1
		{
			get
			{
				return this.m_audioAssetControl1;
			}
			set
			{
				// Replacing the reference changes which control later calls and OnPaint use; the
				// new control is not added to Controls.
				this.m_audioAssetControl1 = value;
			}
		}

		/// <summary>
		/// Get the AudioAsset for File 2
		/// </summary>
		public AudioAssetControl AudioAsset2
		{
			get
			{
				return this.m_audioAssetControl2;
			}
			set
			{
				this.m_audioAssetControl2 = value;
			}
		}

		#endregion

		#region Constructor

		public WaveformsPanel() : 
			base()
		{
            this.InitializeComponent();
			this.DoubleBuffered = true;
		}

		~WaveformsPanel()
		{
			if ( this.m_mapBitmap != null )
			{
				this.m_mapBitmap.Dispose();
			}
		}

		#endregion

		#region Overrided Methods

		protected override void OnLoad( EventArgs e )
		{
			// These colors replace the designer values before base.OnLoad raises Load, so Load
			// handlers see the final settings.
			this.BackColor = Colors.LightBackground;
			this.m_audioAssetControl1.WaveColor =
			this.m_audioAssetControl1.SpectrumColor = Colors.GreyLine;
			this.m_audioAssetControl2.WaveColor =
			this.m_audioAssetControl2.SpectrumColor = Colors.Yellow;

			this.m_audioAssetControl1.FeaturePalette = Palettes.BlueOrangeYellow;
            this.m_audioAssetControl2.FeaturePalette = Palettes.BlueOrangeYellow;
			this.m_audioAssetControl1.Visible = true;
			this.m_audioAssetControl2.Visible = true;

			this.m_mapBitmap = Properties.Resources.BackgroundMap;


			base.OnLoad( e );
		}

		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );

			// Because the field starts at Int32.MinValue, the first visibility change with a
			// project present resets the children, unless the hash happens to equal that value.
			if ( Globals.Project != null )
			{
				int nowHashCode = Globals.Project.GetHashCode();
				if ( this.m_beforeAlotProjectHashCode != nowHashCode )
				{
					this.m_beforeAlotProjectHashCode = nowHashCode;

					this.ResetControls();
				}
			}
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			// The bitmap's position depends on the size, so the panel repaints at once.
			this.Refresh();
		}

		/// <summary>
		/// Paint the entire control always on the same way
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = e.Graphics;

			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

			
			/* Draw background */
			int availableHorSpace = this.Width - this.m_mapBitmap.Width;
			int availableVerSpace = this.Height - this.m_mapBitmap.Height;
			// Together these lines reduce to the first child's Bottom minus the bitmap height, so
			// the bitmap's bottom lines up with the first child's bottom and its right edge with
			// the panel's right edge.
			availableVerSpace -= ( this.Height - this.m_audioAssetControl1.Bottom );
			// The bitmap is drawn only when it would start to the right of the second child. With
			// the designer layout the second child ends at 1057, so a bitmap 300 wide needs a
			// panel wider than 1357.
			if ( availableHorSpace > this.m_audioAssetControl2.Right )
			{
				g.DrawImage(
					this.m_mapBitmap,
					availableHorSpace,
					availableVerSpace,
					this.m_mapBitmap.Width,
					this.m_mapBitmap.Height );
			}

			/* Paint the empty spaces to make them behave like just one
			 * big control */
			using ( SolidBrush brush = new SolidBrush( this.BackColor ) )
			{
				// Fills the gap between the children. With the designer layout it starts at 514
				// and is 42 wide, and the line below widens it to 43, covering x 514 to 556.
				Rectangle rect = new Rectangle(
					this.m_audioAssetControl1.Right - 1,
					this.m_audioAssetControl1.Top,
					this.m_audioAssetControl2.Left - this.m_audioAssetControl1.Right,
					this.m_audioAssetControl1.Height );

				rect.Width += 1;

				g.FillRectangle( brush, rect );

				// Strip of left margin from x 0 to the first child's left edge, which is 15 in the
				// designer layout.
				rect = new Rectangle(
					0,
					this.m_audioAssetControl1.Top,
					this.m_audioAssetControl1.Left,
					this.m_audioAssetControl1.Height );

				g.FillRectangle( brush, rect );
			}

			/* Draw separation line in the middle of the space between
			 * the two audio asset controls */
			int halfX = this.m_audioAssetControl1.Right +
				( ( this.m_audioAssetControl2.Left - this.m_audioAssetControl1.Right ) / 2 );
			
			// With the designer layout halfX is 515 + 42/2 = 536; integer division drops any odd
			// half pixel.
			using ( Pen separationLinePen = new Pen(
				Colors.WaveformSeparationLine, // color
				1 ) ) // width
			{
				g.DrawLine(
					separationLinePen,
					halfX,
					this.m_audioAssetControl1.Top,
					halfX,
					this.m_audioAssetControl1.Bottom );
			}

			// base.OnPaint raises the Paint event after the panel's own drawing.
			base.OnPaint( e );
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

		#region Public Methods

		/// <summary>
		/// Called from OnVisibleChanged when the project hash changes.
		/// </summary>
		public void ResetControls()
        {
			this.m_audioAssetControl1.ResetControls();
			this.m_audioAssetControl2.ResetControls();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Both children are anchored Top, Bottom and Left, so they stretch vertically, while
		/// widening the panel only grows the space to their right.
		/// </summary>
		void InitializeComponent()
		{
			this.m_audioAssetControl2 = new AudioAssetControl();
			this.m_audioAssetControl1 = new AudioAssetControl();
			this.SuspendLayout();
			// 
			// m_audioAssetControl2
			// 
			this.m_audioAssetControl2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.m_audioAssetControl2.AudioFile = null;
			this.m_audioAssetControl2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 45 ) ) ) ), ( (int)( ( (byte)( 54 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
			this.m_audioAssetControl2.Language = "";
			this.m_audioAssetControl2.Location = new System.Drawing.Point( 557, 15 );
			this.m_audioAssetControl2.Margin = new System.Windows.Forms.Padding( 15 );
			this.m_audioAssetControl2.Name = "m_audioAssetControl2";
			this.m_audioAssetControl2.Size = new System.Drawing.Size( 500, 524 );
			this.m_audioAssetControl2.SpectralBands = null;
			this.m_audioAssetControl2.SpectrumColor = System.Drawing.Color.Yellow;
			this.m_audioAssetControl2.TabIndex = 0;
			this.m_audioAssetControl2.WaveColor = System.Drawing.Color.Yellow;
			this.m_audioAssetControl2.FeaturePalette = Palettes.BlueOrangeYellow;
			// 
			// m_audioAssetControl1
			// 
			this.m_audioAssetControl1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.m_audioAssetControl1.AudioFile = null;
			this.m_audioAssetControl1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 45 ) ) ) ), ( (int)( ( (byte)( 54 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
			this.m_audioAssetControl1.Language = "";
			this.m_audioAssetControl1.Location = new System.Drawing.Point( 15, 15 );
			this.m_audioAssetControl1.Margin = new System.Windows.Forms.Padding( 15 );
			this.m_audioAssetControl1.Name = "m_audioAssetControl1";
			this.m_audioAssetControl1.Size = new System.Drawing.Size( 500, 524 );
			this.m_audioAssetControl1.SpectralBands = null;
			this.m_audioAssetControl1.SpectrumColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 70 ) ) ) ), ( (int)( ( (byte)( 87 ) ) ) ) );
			this.m_audioAssetControl1.TabIndex = 0;
			this.m_audioAssetControl1.WaveColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 56 ) ) ) ), ( (int)( ( (byte)( 70 ) ) ) ), ( (int)( ( (byte)( 87 ) ) ) ) );
			this.m_audioAssetControl2.FeaturePalette = Palettes.BlueOrangeYellow;
			// 
			// WaveformsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this.m_audioAssetControl2 );
			this.Controls.Add( this.m_audioAssetControl1 );
			this.DoubleBuffered = true;
			this.Name = "WaveformsPanel";
			this.Size = new System.Drawing.Size( 1072, 554 );
			this.ResumeLayout( false );
		}

		#endregion

	}
}
