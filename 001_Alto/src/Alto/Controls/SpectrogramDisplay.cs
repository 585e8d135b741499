/*
 * Draws a spectrogram on a WinForms control. It renders a bitmap once through
 * SpectrogramDisplayRenderer.Render and reuses it on every paint until something clears m_bitmap.
 * The property setters write into the shared m_params and set m_bitmap to null, so the next
 * OnPaint renders again from the new settings. In Sonogram mode, the mouse handlers zoom and pan
 * by moving the frame and frequency window in m_params and re-rendering. In Waterfall mode, they
 * change the zoom level passed to Render, or move pixel offsets into a bitmap larger than the
 * control. Mouse moves also build a tooltip that maps the cursor back to time, frequency and
 * magnitude, or to a nearby frequency track point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alto.DSP;
using static Alto.DSP.Spectrum;
using FrequencyTrack = VelteNex.DSP.FrequencyTrack;

namespace Alto.Controls
{
	/// <summary>
	/// A user control that paints itself entirely from a cached bitmap, with mouse and keyboard
	/// zoom and pan that depend on the display mode.
	/// </summary>
	public class SpectrogramDisplay : UserControl
	{
		/// <summary>
		/// Designer container, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// The actual spectrogram;
		private SpectrogramDisplayParameters m_params = new SpectrogramDisplayParameters();
		/// <summary>
		/// Cached render drawn by OnPaint. Null means the next paint calls Render again, so every
		/// setter and zoom or pan step that changes the view nulls it.
		/// </summary>
		private Bitmap                       m_bitmap = null;
		/// <summary>
		/// The last render, kept after m_bitmap is cleared so that it is disposed when the next
		/// render replaces it or the control is disposed.
		/// </summary>
		private Bitmap                       m_lastBitmap = null;


		// Zoom functions are crude and temporary.

		// Zoom level - powers of two.
		private int m_zoomLevel = 4;

		// Last mouse position when mouse was held down.
		private int m_anchorX  = 0;
		/// <summary>
		/// In Waterfall mode the anchors hold the press position adjusted by the current offset. In
		/// Sonogram mode they hold the raw press position and move along with the drag.
		/// </summary>
		private int m_anchorY  = 0;
		/// <summary>
		/// Pixel offsets of the visible window inside a Waterfall bitmap. m_offsetY counts up from
		/// the bottom edge of the bitmap.
		/// </summary>
		private int m_offsetX  = 0;
		private int m_offsetY  = 0;

		// ToolTip stuff.
		private ToolTip m_toolTip = new ToolTip();

		// SpectogramDisplay
		public SpectrogramDisplay() : base()
		{
			// Runs first so the mouse and key handlers are wired before anything else happens.
			InitializeComponent();

			// Redraws on resize, paints only in WM_PAINT without erasing the background, and
			// double-buffers the output to avoid flicker.
			this.SetStyle(
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
	
			// Create the palettes.
			SpectrogramDisplayRenderer.CreatePalettes();
		}

        /// <summary>
		/// The Spectrogram to be displayed.
		/// </summary>
		[Browsable(false)]
		public Spectrogram Spectrogram
		{
			get { return m_params.Spectrogram; }
			set
			{
				// Assigned before ResetZoom, because ResetZoom reads the new spectrogram's frame
				// count and sample rate to show its full range.
				m_params.Spectrogram = value;
				ResetZoom();

				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Frequency track overlay.
		/// </summary>
		[Browsable(false)]
		public List<FrequencyTrack> FrequencyTracks
		{
			get { return m_params.FrequencyTracks; }
			set
			{
				m_params.FrequencyTracks = value;

				m_bitmap = null;
				this.Invalidate();
			}
		}

		[Browsable(false)]
		public List<SpectralPeak> SpectralPeaks
		{
			get { return m_params.SpectralPeaks; }
			set
			{
				m_params.SpectralPeaks = value;

				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Retrieves or sets the display palette
		/// </summary>
		[Category("Spectrogram Display")]
		[Description("Palette used to display the spectrogram.")]
		public SpectrogramDisplayParameters.Palette ColorPalette
		{
			get { return m_params.ColorPalette; }
			set
			{
				m_params.ColorPalette = value;

				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Retrieves or sets the display mode.
		/// </summary>
		[Category("Spectrogram Display")]
		[Description("Display mode of the spectrogram.")]
		public SpectrogramDisplayParameters.Mode Mode
		{
			get { return m_params.DisplayMode; }
			set
			{
				m_params.DisplayMode = value;

				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Represents the marker display parameters.
		/// </summary>
		[Category("Spectrogram Display")]
		[Description("Display parameters for the markers.")]
		public MarkerDisplayParameters MarkerParameters
		{
			get { return m_params.MarkerParameters; }
			set { m_params.MarkerParameters = value; }
		}

		/// <summary>
		/// Retrieves or sets the list of markers.  They are represented as segments.
		/// </summary>
		[Category("Spectrogram Display")]
		[Description("List of markers.")]
		public List<Segment<float>> Markers
		{
			get { return m_params.Markers; }
			set
			{
				m_params.Markers = value;
				m_bitmap = null;
			}
		}

		/// <summary>
		/// Retrieves or sets whether the control should accept dropped files.
		/// </summary>
		[Category("Spectrogram Display")]
		[Description("Do we accept dropped files?")]
		public bool AcceptDroppedFiles
		{
			get { return m_bAcceptDroppedFiles; }
			set { m_bAcceptDroppedFiles = value; }
		}
		/// <summary>
		/// Backing field for AcceptDroppedFiles; it starts as false.
		/// </summary>
		private bool m_bAcceptDroppedFiles = false;

		/// <summary>
		/// Retrieves or sets the settings for the spectrogram analyzer.
		/// </summary>
		[Category("Spectrogram Display")]
		[Description("Spectrogram analysis settings used when a file is dropped on the control.")]
		public SpectrogramAnalysisSettings AnalysisSettings
		{
			get { return m_analysisSettings; }
			set { m_analysisSettings = value; }
		}
		/// <summary>
		/// Defaults to a 1024-sample window sliding by 512 with a Hanning window.
		/// </summary>
		private SpectrogramAnalysisSettings m_analysisSettings = new SpectrogramAnalysisSettings();

		/// <summary>
		/// The bitmap that is displayed in the control.
		/// </summary>
		[Browsable(false)]
		public Bitmap Bitmap
		{
			// Returns null while a re-render is pending, for example right after a setter has run.
			get { return m_bitmap; }
		}

		// The settings in a more Typical format.

		/// <summary>
		/// Minimum frequency to display.
		/// </summary>
		[Category("Minimum Frequency")]
		[Description("Minimum frequency to display.")]
		public float MinFreq
		{
			get { return m_params.MinFreq; }
			set
			{
				m_params.MinFreq = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Maximum frequency to display.
		/// </summary>
		[Category("Maximum Frequency")]
		[Description("Maximum frequency to display.")]
		public float MaxFreq
		{
			get { return m_params.MaxFreq; }
			set
			{
				m_params.MaxFreq = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Minimum frame to display
		/// </summary>
		[Category("Minimum Frame")]
		[Description("Minimum Frame to display.")]
		public int MinFrame
		{
			get { return m_params.MinFrame; }
			set
			{
				m_params.MinFrame = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Maximum frame to display.
		/// </summary>
		[Category("Maximum Frame")]
		[Description("Maximum Frame to display.")]
		public int MaxFrame
		{
			get { return m_params.MaxFrame; }
			set
			{
				m_params.MaxFrame = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Scales the display.
		/// </summary>
		[Category("Scalar")]
		[Description("Scales the displayed values.")]
		public float Scalar
		{
			get { return m_params.Scalar; }
			set
			{
				m_params.Scalar = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Hide Frequency Tracks?
		/// </summary>
		[Category("Hide Frequency Tracks")]
		[Description("Hides any frequency tracks, if present.")]
		public bool HideFrequencyTracks
		{
			get { return m_params.HideFrequencyTracks; }
			set
			{
				m_params.HideFrequencyTracks = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The color used to display frequency tracks.
		/// </summary>
		[Category("Frequency Track Color")]
		[Description("Set the color used to display frequency tracks.")]
		public Color FrequencyTrackColor
		{
			get { return m_params.FrequencyTrackColor; }
			set
			{
				m_params.FrequencyTrackColor = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The color used to display frequency track points.
		/// </summary>
		[Category("Frequency Track Point Color")]
		[Description("Set the color used to display frequency track points.")]
		public Color FrequencyTrackPointColor
		{
			get { return m_params.FrequencyTrackPointColor; }
			set
			{
				m_params.FrequencyTrackPointColor = value;
				m_bitmap = null;
				this.Invalidate();
			}
		}

        // We have to paint the entire control ourselves.
        [EditorBrowsable(EditorBrowsableState.Always)]
		protected override void OnPaint(PaintEventArgs e)
		{
			// Starts as the whole client area. Render may resize it by ref, and the drawing below
			// uses the resized values.
			Rectangle r = new Rectangle(0, 0, this.Width, this.Height);

			if (m_bitmap == null)
			{
				// r and m_params are passed by reference, so Render may change them. The result is
				// reused until a setter or zoom/pan clears m_bitmap. The render it replaces is
				// disposed here, once nothing draws it any more.
				if (m_lastBitmap != null)
					m_lastBitmap.Dispose();
				m_bitmap = m_lastBitmap = SpectrogramDisplayRenderer.Render(e.Graphics, ref r, ref m_params, m_zoomLevel);
			}

			if (m_bitmap != null)
			{
				// Sonogram stretches the whole bitmap into r. Other modes copy an r-sized window
				// at 1:1 pixel scale, selected by the pan offsets.
				switch (m_params.DisplayMode)
				{
					case SpectrogramDisplayParameters.Mode.Sonogram:
					{
						e.Graphics.DrawImage(m_bitmap, 0, 0, r.Width, r.Height);
						break;
					}
					default:
					{
						GraphicsUnit u = GraphicsUnit.Pixel;
						// The source y is measured from the bottom. For example, with a 1000-pixel
						// bitmap, r.Height 281 and offset 0, copying starts at 719, which shows
						// the bottom strip; a larger m_offsetY moves the view up.
						e.Graphics.DrawImage(m_bitmap, r, m_offsetX, m_bitmap.Height-r.Height-m_offsetY, r.Width, r.Height, u);
						break;		
					}
				}
			}
		}

		private void SpectrogramDisplay_MouseWheel(object sender, MouseEventArgs e)
		{
			// The wheel delta is 120 per notch. With three scroll lines per notch, one notch adds
			// 120*3/360 = 1, and scrolling the other way subtracts. The division is on integers.
			m_zoomLevel += (e.Delta * SystemInformation.MouseWheelScrollLines / 360);
			
			if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Waterfall)
			{
				// Waterfall keeps the level between 2 and 32. Clearing the bitmap makes Render run
				// again with the new level.
				if (m_zoomLevel < 2)
					m_zoomLevel = 2;

				if (m_zoomLevel > 32)
					m_zoomLevel = 32;

				m_bitmap = null;
			}
			else if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Sonogram)
			{
				// Sonogram keeps the level between 1 and 32, so the visible span below always
				// stays shorter than the whole recording.
				if (m_zoomLevel < 1)
					m_zoomLevel = 1;

				if (m_zoomLevel > 32)
					m_zoomLevel = 32;

				// Nothing is shown yet (no spectrogram, or not yet painted), so there is nothing
				// to zoom into.
				if (m_bitmap == null)
					return;

				bool doUpdate = false;
				// Level 1 shows every frame and the full range from 0 Hz to Nyquist.
				if (m_zoomLevel == 1)
				{
					m_params.MinFrame = 0;
					m_params.MaxFrame = m_params.Spectrogram.Frames.Length;
					m_params.MinFreq  = 0.0f;
					m_params.MaxFreq  = m_params.Spectrogram.SampleRate/2.0f;

					doUpdate = true;
				} 
				else
				{
					// First figure out the horizontal frame range.
					float d = ((float) m_params.Spectrogram.Frames.Length / 33.0f) * (33 - m_zoomLevel);
					// Horizontal position of center of zoom.
					float px = (((float) (m_params.MaxFrame - m_params.MinFrame) / (float) m_bitmap.Width) * e.X) + (float) m_params.MinFrame;

					// The new window has width d and is centred on px. If it would run past either
					// end, it is pushed against that end instead and keeps the same width.
					if ((px - d/2.0f) < 0) 
					{
						m_params.MinFrame = 0;
						m_params.MaxFrame = (int) d;
						doUpdate = true;
					} 
					else if ((px + d/2.0f) > m_params.Spectrogram.Frames.Length) 
					{
						m_params.MinFrame = m_params.Spectrogram.Frames.Length - (int) d;
						m_params.MaxFrame = (int) m_params.Spectrogram.Frames.Length;
						doUpdate = true;
					} 
					else
					{
						m_params.MinFrame = (int) (px - d/2.0f);
						m_params.MaxFrame = (int) (px + d/2.0f);
						doUpdate = true;
					}

					// Now the vertical frequency range. Since not all sample rates are the same, we'll
					// use the Nyqyust frquency here.
					float vd = (m_params.Spectrogram.SampleRate/66.0f) * (33 - m_zoomLevel);
					// Frequency under the cursor. y is flipped because low frequencies sit at the
					// bottom of the bitmap.
					float vpx = (((float) (m_params.MaxFreq - m_params.MinFreq) / (float) m_bitmap.Height) * (m_bitmap.Height - e.Y)) + (float) m_params.MinFreq;

					// Centres the band on vpx, and clamps it to 0 Hz or to Nyquist the same way as
					// the frame range.
					if ((vpx - vd/2.0f) < 0)
					{
						m_params.MinFreq = 0.0f;
						m_params.MaxFreq = vd;
						doUpdate = true;
					} 
					else if ((vpx + vd/2.0f) > (m_params.Spectrogram.SampleRate/2.0f))
					{
						m_params.MinFreq = m_params.Spectrogram.SampleRate/2.0f - vd;
						m_params.MaxFreq = m_params.Spectrogram.SampleRate/2.0f;
						doUpdate = true;
					} 
					else
					{
						m_params.MinFreq = vpx - vd/2.0f;
						m_params.MaxFreq = vpx + vd/2.0f;
						doUpdate = true;
					}
				}

				if (doUpdate == true)
					m_bitmap = null;
			}

			// Refresh paints immediately, so a cleared bitmap is rendered again before the handler
			// returns.
			this.Refresh();
		}

		private void SpectrogramDisplay_MouseMove(object sender, MouseEventArgs e)
		{
			// Tooltips are built only while the tooltip is active and a spectrogram is loaded.
			if ((m_toolTip.Active == true) && (m_params.Spectrogram != null))
			{
				// The cursor is read again from Control.MousePosition rather than taken from e.
				Point cp = this.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

				if ((cp.X >= 0) && (cp.X < this.Width) && (cp.Y >= 0) && (cp.Y < this.Height))
				{
					// Time in seconds.

					float t = (((float) (m_params.MaxFrame - m_params.MinFrame) / (float) this.Width) * cp.X) + (float) m_params.MinFrame;
					// Seconds per frame. For example, a slide of 512 at 44100 Hz gives about
					// 0.0116 s, so t*ts is the time in seconds.
					float ts = ((float) m_params.Spectrogram.WindowSlide / m_params.Spectrogram.SampleRate);

					// Frequency in Hz
					float f = (((float) (m_params.MaxFreq - m_params.MinFreq) / (float) this.Height) * (this.Height - cp.Y)) + (float) m_params.MinFreq;
					// The bin index comes from the first frame and is then used to index the
					// magnitudes of the frame under the cursor.
					int   fb = m_params.Spectrogram.Frames[0].GetFrequencyBin(f);

					// Peak track hit detection.
					FrequencyTrack.FrequencyTrackPoint peak     = null;
					FrequencyTrack.FrequencyTrackPoint prevPeak = null;
					if (m_params.FrequencyTracks != null)
					{
						foreach (FrequencyTrack track in m_params.FrequencyTracks)
						{
							for (int i=0; i<track.Length; i++)
							{

								// A track point's Offset is in seconds. Subtracting the start time
								// and dividing by the visible duration gives its fraction of the
								// width.
								prevPeak = track.GetPoint(i);

								// Convert frequency track point to screen coordinates.
								int x = (int) (((prevPeak.Offset - (ts * m_params.MinFrame)) / ((m_params.MaxFrame - m_params.MinFrame)*ts)) * this.Width);
								int y = (int) (this.Height - ((prevPeak.Frequency - m_params.MinFreq) / (m_params.MaxFreq - m_params.MinFreq)) * this.Height);

								// A hit means within 5 pixels on both axes. The first hit in list
								// order wins, and both loops stop on it.
								if ((Math.Abs(cp.X - x) <= 5)&&(Math.Abs(cp.Y - y) <= 5))
								{
									peak = prevPeak;
									break;
								}
							}

							if (peak != null)
								break;
						}
					}

					string s = "";

					// Without a hit, the tooltip shows time, whole hertz, and the magnitude at
					// frame (int)t and bin fb.
					if (peak == null)
						s = "Time: " + ((t*ts).ToString("N3")) + " s" + "\nFreq: " + ((int) f) + " Hz" + "\nMag: " + m_params.Spectrogram.Frames[(int) t].Magnitudes[fb];
					else 
						s = "Offset: " + peak.Offset + " s" + "\nFreq: " + peak.Frequency + " Hz" + "\nMag: " + peak.Magnitude + "\nWidth: " + peak.Width + "Hz";

					// The tooltip appears 5 pixels below and to the right of the cursor and lasts
					// 3000 ms.
					m_toolTip.Show(s, this, cp.X+5, cp.Y+5, 3000);
				} 
				else
				{
					m_toolTip.Hide(this);
				}
			}

			// Cursor.Current being Hand serves as the drag flag: MouseDown sets it and MouseUp
			// clears it.
			if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Waterfall)
			{
				if (Cursor.Current == Cursors.Hand)
				{
					// The anchor already includes the offset from the press. Dragging left
					// therefore grows m_offsetX, which is clamped between 0 and the bitmap width
					// minus the control width.
					m_offsetX = (m_anchorX - e.X);
					if (m_offsetX < 0) 
						m_offsetX = 0;

					if (m_offsetX > (m_bitmap.Width - this.Width)) 
						m_offsetX = (m_bitmap.Width - this.Width);

					// Dragging down grows m_offsetY, which shows a higher part of the bitmap. It
					// is clamped between 0 and the height difference.
					m_offsetY = (e.Y - m_anchorY);
					if (m_offsetY > (m_bitmap.Height-this.Height))
						m_offsetY = (m_bitmap.Height-this.Height);

					if (m_offsetY < 0) 
						m_offsetY = 0;

					this.Refresh();
				}
			} 
			else if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Sonogram)
			{
				if (Cursor.Current == Cursors.Hand)
				{
					if (m_bitmap == null)
						return;

					bool update = false;
					// The scales are frames per pixel and hertz per pixel of the current render.
					float fHoriScale = (float) (m_params.MaxFrame - m_params.MinFrame) / (float) m_bitmap.Width;
					float fVertScale = (float) (m_params.MaxFreq - m_params.MinFreq)   / (float) m_bitmap.Height;

					// The shift is truncated to whole frames. A move worth less than one frame
					// gives 0 and leaves the anchor in place, so small moves build up until they
					// reach a full frame.
					int delta = (int) ((e.X - m_anchorX)*fHoriScale);
					if (delta != 0)
					{
						// Dragging right moves the window to earlier frames. If that would pass
						// frame 0, the shift is cut to MinFrame, so the window lands at 0 and
						// keeps its width.
						if ((m_params.MinFrame - delta) <= 0)
						{
							delta = m_params.MinFrame;
							m_params.MaxFrame -= delta;
							m_params.MinFrame -= delta;
							m_anchorX = 0;
						} 
						else if ((m_params.MaxFrame - delta) >= m_params.Spectrogram.Frames.Length)
						{
							// This shift lands MaxFrame exactly on the frame count.
							delta = -(m_params.Spectrogram.Frames.Length - m_params.MaxFrame);
							m_params.MaxFrame -= delta;
							m_params.MinFrame -= delta;
							m_anchorX = m_bitmap.Width;
						}
						else
						{
							m_params.MaxFrame -= delta;
							m_params.MinFrame -= delta;
							m_anchorX = e.X;
						}

						update = true;
					}

					// The shift stays in float hertz, so any vertical movement counts. Dragging
					// down moves the frequency window up.
					float vertDelta = (float) ((e.Y - m_anchorY)*fVertScale);
					if (vertDelta != 0)
					{
						// The shift is clamped so the band stops at 0 Hz or at Nyquist without
						// changing its width.
						if ((m_params.MinFreq + vertDelta) <= 0)
						{
							vertDelta = -m_params.MinFreq;
							m_params.MaxFreq += vertDelta;
							m_params.MinFreq += vertDelta;
							m_anchorY       = m_bitmap.Height;
						} 
						else if ((m_params.MaxFreq + vertDelta) >= m_params.Spectrogram.SampleRate/2.0f)
						{
							vertDelta = m_params.Spectrogram.SampleRate/2.0f - m_params.MaxFreq;
							m_params.MaxFreq += vertDelta;
							m_params.MinFreq += vertDelta;
							m_anchorY       = 0;
						}
						else
						{
							m_params.MaxFreq += vertDelta;
							m_params.MinFreq += vertDelta;
							m_anchorY = e.Y;
						}

						update = true;
					}

					if (update == true)
						m_bitmap = null;

					this.Refresh();
				}
			}
		}

		private void SpectrogramDisplay_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Waterfall) 
			{
				// Waterfall stores the press point plus the current offset, so MouseMove can
				// compute an absolute offset from it.
				m_anchorX  = (e.X + m_offsetX);
				m_anchorY  = (e.Y - m_offsetY);
				Cursor.Current = Cursors.Hand;
			}
			else if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Sonogram)
			{
				// Sonogram stores the raw point, because MouseMove works in deltas from it.
				m_anchorX = e.X;
				m_anchorY = e.Y;
				Cursor.Current = Cursors.Hand;
			}
		}

		private void SpectrogramDisplay_MouseUp(object sender, MouseEventArgs e)
		{
			// Restoring the default cursor ends any drag, because MouseMove checks for the hand
			// cursor.
			Cursor.Current = Cursors.Default;
		}

		private void SpectrogramDisplay_MouseEnter(object sender, EventArgs e)
		{
			if (m_params.Spectrogram != null)
			{
				Point cp = this.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));

				// Lets the tooltip show even while the form is not active.
				m_toolTip.ShowAlways = true;
			}
		}

		private void SpectrogramDisplay_MouseLeave(object sender, EventArgs e)
		{
			if (m_params.Spectrogram != null)
			{
				m_toolTip.ShowAlways = false;
				m_toolTip.Hide(this);
			}
		}

		private void SpectrogramDisplay_MouseHover(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each key moves the Waterfall view 20 pixels, clamped to the bitmap edges. Left and Up
		/// compare KeyData, so they do not match when a modifier is held. Right and Down compare
		/// KeyCode, so they match with modifiers.
		/// </summary>
		private void SpectrogramDisplay_KeyDown(object sender, KeyEventArgs e)
		{
			if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Waterfall)
			{
				// Scroll Left
				if (e.KeyData == Keys.Left)
				{
					m_offsetX += 20;
					if (m_offsetX > (m_bitmap.Width - this.Width)) 
						m_offsetX = (m_bitmap.Width - this.Width);

					this.Refresh();
				}

				// Scroll Right
				if (e.KeyCode == Keys.Right)
				{
					m_offsetX -= 20;
					if (m_offsetX < 0) 
						m_offsetX = 0;

					this.Refresh();
				}

				// Scroll Up
				if (e.KeyData == Keys.Up)
				{
					m_offsetY += 20;
					if (m_offsetY > (m_bitmap.Height - this.Height)) 
						m_offsetY = (m_bitmap.Height - this.Height);

					this.Refresh();
				}

				// Scroll Down
				if (e.KeyCode == Keys.Down)
				{
					m_offsetY -= 20;
					if (m_offsetY < 0) 
						m_offsetY = 0;

					this.Refresh();
				}
			}
		}

		/// <summary>
		/// Clears the pan state and sets the zoom to the minimum for the current mode. In Sonogram
		/// mode with a spectrogram loaded, it also restores the full frame and frequency range.
		/// </summary>
		private void ResetZoom()
		{
			m_anchorX  = 0;
			m_anchorY  = 0;
			m_offsetX  = 0;
			m_offsetY  = 0;

			if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Waterfall)
			{
				m_zoomLevel = 2;
			} 
			else if (m_params.DisplayMode == SpectrogramDisplayParameters.Mode.Sonogram)
			{
				m_zoomLevel = 1;

				if (m_params.Spectrogram != null)
				{
					m_params.MinFrame = 0;
					m_params.MaxFrame = m_params.Spectrogram.Frames.Length;
					m_params.MinFreq  = 0.0f;
					m_params.MaxFreq  = m_params.Spectrogram.SampleRate/2.0f;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				// m_bitmap is either the same object as m_lastBitmap or null, so this releases the
				// current render.
				if( m_lastBitmap != null )
					m_lastBitmap.Dispose();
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
			// SpectrogramDisplay
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "SpectrogramDisplay";
			this.Size = new System.Drawing.Size(440, 281);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.SpectrogramDisplay_MouseWheel);
			this.MouseLeave += new System.EventHandler(this.SpectrogramDisplay_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SpectrogramDisplay_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SpectrogramDisplay_MouseDown);
			this.MouseHover += new System.EventHandler(this.SpectrogramDisplay_MouseHover);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SpectrogramDisplay_MouseUp);
			this.MouseEnter += new System.EventHandler(this.SpectrogramDisplay_MouseEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpectrogramDisplay_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Holds the window size, slide and window type. The defaults are set both by the field
		/// initializers and by the parameterless constructor.
		/// </summary>
		public class SpectrogramAnalysisSettings
		{
			public uint    WindowSize
			{
				get { return m_windowSize; }
				set { m_windowSize = value; }
			}
			private uint m_windowSize = 1024;

			public uint    WindowSlide
			{
				get { return m_windowSlide; }
				set { m_windowSlide = value; }
			}
			private uint m_windowSlide = 512;

			public Window.WindowType WindowType
			{
				get { return m_windowType; }
				set { m_windowType = value; }
			}
			private Window.WindowType m_windowType = Window.WindowType.Hanning;

			public SpectrogramAnalysisSettings()
			{
				this.m_windowSize  = 1024;
				this.m_windowSlide = 512;
				this.m_windowType  = Window.WindowType.Hanning;
			}

			/// <summary>
			/// Stores the given values as they are, without checking them.
			/// </summary>
			public SpectrogramAnalysisSettings(uint windowSize, uint windowSlide, Window.WindowType windowType)
			{
				this.m_windowSize  = windowSize;
				this.m_windowSlide = windowSlide;
				this.m_windowType  = windowType;
			}
		}
	}
}
