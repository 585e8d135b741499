/*
 * Holds the settings a spectrogram view reads: the spectrogram, its overlays (frequency tracks,
 * spectral peaks, marker segments), the visible frequency and frame ranges, a scalar, the palette
 * and the display mode. Range setters clamp only at the moment of assignment, using whatever
 * Spectrogram is set then, so assign Spectrogram before MaxFreq and MaxFrame. Replacing the
 * spectrogram later does not re-clamp values already stored.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Alto.DSP;
using static Alto.DSP.Spectrum;
using FrequencyTrack = VelteNex.DSP.FrequencyTrack;

namespace Alto.Controls
{
    public class SpectrogramDisplayParameters
    {
        private Palette    m_palette;
        private Mode       m_mode;
        private Spectrogram m_spectrogram;
        private List<FrequencyTrack> m_frequencyTracks;
        private List<SpectralPeak> m_spectralPeaks;
        private float m_minFreq;
        /// <summary>
        /// The initializer skips the setter, so this default stays as is even if a spectrogram with
        /// a lower sample rate is set later.
        /// </summary>
        private float m_maxFreq = 22050;
        private int m_minFrame;
        private int m_maxFrame;
        private float m_scalar = 1f;
        private bool m_hideFrequencyTracks;
        private Color m_frequencyTrackColor = Color.Yellow;
        private Color m_frequencyTrackPointColor = Color.Yellow;
        private List<Segment<float>> m_markers;
        /// <summary>
        /// Created up front so MarkerParameters is non-null by default, unlike the list fields,
        /// which stay null until assigned.
        /// </summary>
        private MarkerDisplayParameters m_markerDisplayParameters = new MarkerDisplayParameters();

        public Spectrogram Spectrogram
        {
            get { return m_spectrogram; }
            set { m_spectrogram = value; }
        }

        public List<FrequencyTrack> FrequencyTracks
        {
            get { return m_frequencyTracks; }
            set { m_frequencyTracks = value; }
        }

        public List<SpectralPeak> SpectralPeaks
        {
            get { return m_spectralPeaks; }
            set { m_spectralPeaks = value; }
        }

        public List<Segment<float>> Markers
        {
            get { return m_markers; }
            set { m_markers = value; }
        }

        public MarkerDisplayParameters MarkerParameters
        {
            get { return m_markerDisplayParameters; }
            set { m_markerDisplayParameters = value; }
        }

        public Palette ColorPalette
        {
            get { return m_palette; }
            set { m_palette = value; }
        }

        public Mode DisplayMode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        public float MinFreq
        {
            get { return m_minFreq; }
            set 
            { 
                m_minFreq = value;
                // Negative values become zero; nothing checks MinFreq against MaxFreq, so an
                // inverted range can be stored.
                if (m_minFreq < 0) { m_minFreq = 0; }
            }
        }

        public float MaxFreq
        {
            get { return m_maxFreq; }
            set 
            {
                m_maxFreq = value;
                // Caps at half the sample rate, e.g. a rate of 16000 gives 8000. Dividing by 2f
                // keeps the half for odd rates, so 11025 gives 5512.5. With no spectrogram set,
                // any value is kept.
                if (m_spectrogram != null && m_maxFreq > (m_spectrogram.SampleRate / 2f))
                {
                    m_maxFreq = (m_spectrogram.SampleRate / 2f); 
                }
            }
        }

        public int MinFrame
        {
            get { return m_minFrame; }
            set 
            { 
                m_minFrame = value;
                if (m_minFrame < 0) { m_minFrame = 0; }
            }
        }

        public int MaxFrame
        {
            get { return m_maxFrame; }
            set 
            { 
                m_maxFrame = value;
                // Caps at the frame count, e.g. 500 frames turns 600 into 500. Negative values are
                // not raised to zero here, unlike MinFrame.
                if (m_spectrogram != null && m_maxFrame > m_spectrogram.Frames.Length)
                {
                    m_maxFrame = m_spectrogram.Frames.Length; 
                }
            }
        }

        public float Scalar
        {
            get { return m_scalar; }
            // Stored as given, with no range check; the default is 1.
            set { m_scalar = value; }
        }

        public bool HideFrequencyTracks
        {
            get { return m_hideFrequencyTracks; }
            // Only a flag; the track list is kept whether it is true or false.
            set { m_hideFrequencyTracks = value; }
        }

        //Colors:
        public Color FrequencyTrackColor
        {
            get { return m_frequencyTrackColor; }
            set { m_frequencyTrackColor = value; }
        }

        public Color FrequencyTrackPointColor
        {
            get { return m_frequencyTrackPointColor; }
            set { m_frequencyTrackPointColor = value; }
        }

        //Enums:

        public enum Palette : int
        {
            Color1,
            Color2,
            BlackOnWhite,
            WhiteOnBlack
        };

        public enum Mode : int
        {
            Sonogram,
            Waterfall
        };
    }
}
