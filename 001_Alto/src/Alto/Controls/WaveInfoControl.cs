/*
 * Shows an audio file's name, sample rate, bit depth, channel count, size, modification time and
 * duration in labels. Assigning AudioFile fills every value label through UpdateControls, which
 * reads the file on disk. MakeControlsVisible hides or shows the value and caption labels and
 * marks a missing file. The name label is painted by hand so long paths get shortened.
 */
namespace Alto.Controls
{
	using System.IO;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class WaveInfoControl : UserControl
	{
		#region Private Properties

		AudioFile m_audioFile;

		
		#endregion

		#region Properties

		public AudioFile AudioFile
		{
			get
			{
				return this.m_audioFile;
			}
			set
			{
				this.m_audioFile = value;
				// Labels are refreshed on every assignment, and null leaves the previous text in
				// place.
				this.UpdateControls();
			}
		}

		#endregion

		#region Constructor

		public WaveInfoControl()
		{
			this.InitializeComponent();
			// Overrides the background color set by the designer.
			this.BackColor = Colors.LightBackground;
			this.m_txtFileName.Paint += new PaintEventHandler( this.m_txtFileName_Paint );
		}

		#endregion

		#region Events Methods

		void m_txtFileName_Paint( object sender, PaintEventArgs e )
		{
			// Clears with the parent's color before drawing, so the label's own rendering does not
			// show beneath the redrawn text.
			e.Graphics.Clear( this.m_txtFileName.Parent.BackColor );

			Rectangle rec = new Rectangle(
				0, 0,
				this.m_txtFileName.Width,
				this.m_txtFileName.Height );

			// PathEllipsis shortens long paths by replacing middle parts with an ellipsis, which
			// keeps the end of the file name visible.
			TextRenderer.DrawText(
				e.Graphics,
				this.m_txtFileName.Text,
				this.m_txtFileName.Font,
				rec,
				this.m_txtFileName.ForeColor,
				TextFormatFlags.PathEllipsis |
				TextFormatFlags.VerticalCenter );
		}

		#endregion

		#region Public Methods

		public void MakeControlsVisible( string filePath, bool bVisible )
		{
			if ( !bVisible )
			{
				this.m_txtFileName.Text = "Missing: " + filePath;
				this.m_txtFileName.ForeColor = Color.Yellow;
			}
            else
            {
				// Restores the designer's color for the name; the text stays whatever was last
				// written, including a Missing message.
				this.m_txtFileName.ForeColor = Color.FromArgb( 177, 183, 190 );
			}

            this.m_txtSampleRate.Visible = bVisible;
            this.m_txtBitDepth.Visible = bVisible;
            this.m_txtChannels.Visible = bVisible;
            this.m_txtFileSize.Visible = bVisible;
            this.m_txtDuration.Visible = bVisible;
            this.m_txtDateModified.Visible = bVisible;

			this.m_labelSampleRate.Visible = bVisible;
			this.m_labelBitDepth.Visible = bVisible;
			this.m_labelChannels.Visible = bVisible;
            this.m_labelFileSize.Visible = bVisible;
            this.m_labelDuration.Visible = bVisible;
            this.m_labelModified.Visible = bVisible;
        }

		#endregion

		#region Private Methods

		private void UpdateControls()
		{
			// Skips disk access while the control is hosted in the designer.
			if ( this.DesignMode )
			{
				return;
			}
			if ( this.AudioFile == null )
			{
				return;
			}

			this.m_txtFileName.Text = this.AudioFile.FileName;
			this.m_txtSampleRate.Text = m_audioFile.SampleRate.ToString() + " Hz";
			this.m_txtBitDepth.Text = m_audioFile.BitDepth.ToFriendlyString();
			this.m_txtChannels.Text = m_audioFile.Channels.ToString();
			// FileInfo.Length throws FileNotFoundException when the file is absent.
			this.m_txtFileSize.Text = StringUtils.BytesToString(
				new FileInfo( this.AudioFile.FileName ).Length );
			this.m_txtDateModified.Text = File.GetLastWriteTime( this.AudioFile.FileName ).ToString();
			// Example: 441000 frames at 44100 Hz give 10 seconds, and the float casts keep the
			// fractional part.
			this.m_txtDuration.Text = StringUtils.SecondsToString(
				(float) this.AudioFile.Frames / (float) this.AudioFile.SampleRate );
		}

		#endregion

	}
}
