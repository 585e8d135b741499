using System.Collections.Generic;
using System.Drawing;

namespace Alto.Controls
{
    /// <summary>
    /// Holds the signals, the shown range, the colours and the overlays that SignalDisplayRenderer
    /// draws. Peaks caches the peaks of the last render and must be cleared when the signals,
    /// the range or the width change.
    /// </summary>
    public class SignalDisplayParameters
    {
        private Signal[] m_signals;
        private SignalPeaks m_peaks;
        private FillingMode m_fillingMode = FillingMode.Solid;
        private Color m_signalColor1 = Color.Goldenrod;
        private Color m_signalColor2 = Color.Orange;
        private Color m_edgeColor = Color.Black;
        private Color m_backColor1 = Color.LightSteelBlue;
        private Color m_backColor2 = Color.LightSlateGray;
        private float m_backAngle = 45f;
        private List<PointF> m_featureData;
        private Palettes m_featurePalette = Palettes.BlackGrayYellow;
        private List<Segment<object>> m_regions;
        private RegionDisplayParameters m_regionParameters = new RegionDisplayParameters();
        private List<Segment<object>> m_selections;
        private SelectionDisplayParameters m_selectionParameters = new SelectionDisplayParameters();
        private List<Segment<float>> m_markers;
        private MarkerDisplayParameters m_markerParameters = new MarkerDisplayParameters();
        private uint m_displayStartOffset;
        private uint m_displayEndOffset;
        /// <summary>
        /// Position of the playback from 0 to 1 across the view; negative when stopped.
        /// </summary>
        private float m_playbackOffset = -1.0f;
        /// <summary>
        /// Shown level range; [-1, 1] shows the whole amplitude.
        /// </summary>
        private float m_displayMaxLevel = 1.0f;
        private float m_displayMinLevel = -1.0f;

        public Signal[] Signals { get { return m_signals; } set { m_signals = value; } }
        public SignalPeaks Peaks { get { return m_peaks; } set { m_peaks = value; } }
        public FillingMode SignalFillingMode { get { return m_fillingMode; } set { m_fillingMode = value; } }
        public Color SignalColor1 { get { return m_signalColor1; } set { m_signalColor1 = value; } }
        public Color SignalColor2 { get { return m_signalColor2; } set { m_signalColor2 = value; } }
        public Color EdgeColor { get { return m_edgeColor; } set { m_edgeColor = value; } }
        public Color BackColor1 { get { return m_backColor1; } set { m_backColor1 = value; } }
        public Color BackColor2 { get { return m_backColor2; } set { m_backColor2 = value; } }
        public float BackAngle { get { return m_backAngle; } set { m_backAngle = value; } }
        public List<PointF> FeatureData { get { return m_featureData; } set { m_featureData = value; } }
        public Palettes FeaturePalette { get { return m_featurePalette; } set { m_featurePalette = value; } }
        public List<Segment<object>> Regions { get { return m_regions; } set { m_regions = value; } }
        public RegionDisplayParameters RegionParameters { get { return m_regionParameters; } set { m_regionParameters = value; } }
        public List<Segment<object>> Selections { get { return m_selections; } set { m_selections = value; } }
        public SelectionDisplayParameters SelectionParameters { get { return m_selectionParameters; } set { m_selectionParameters = value; } }
        public List<Segment<float>> Markers { get { return m_markers; } set { m_markers = value; } }
        public MarkerDisplayParameters MarkerParameters { get { return m_markerParameters; } set { m_markerParameters = value; } }
        public uint DisplayStartOffset { get { return m_displayStartOffset; } set { m_displayStartOffset = value; } }
        public uint DisplayEndOffset { get { return m_displayEndOffset; } set { m_displayEndOffset = value; } }
        public float PlaybackOffset { get { return m_playbackOffset; } set { m_playbackOffset = value; } }
        public float DisplayMaxLevel { get { return m_displayMaxLevel; } set { m_displayMaxLevel = value; } }
        public float DisplayMinLevel { get { return m_displayMinLevel; } set { m_displayMinLevel = value; } }

        /// <summary>
        /// How each column of the signal is filled.
        /// </summary>
        public enum FillingMode
        {
            Solid,
            Gradient,
            AxisCenteredGradient,
            FeatureBased
        };
    }
}
