using System.Drawing;

namespace VelteNex.DSP
{
    /// <summary>
    /// Breakpoint envelope: Points hold (time 0..1, level) pairs joined by straight segments and
    /// stretched over Duration ms; Tick steps one sample at the engine sample rate and holds the
    /// last level after the end.
    /// </summary>
    public class EnvelopeModel
    {
        public enum EnvelopeMode
        {
            MultiSegment
        }

        private PointF[] m_points = new PointF[0];
        private uint m_position;
        private float m_lengthInSamples = 1.0f;

        public PointF[] Points { get { return m_points; } set { m_points = value; } }
        public EnvelopeMode Mode { get; set; }
        public float Duration { get; set; }

        public void Initialize(PointF[] points, float duration)
        {
            m_points = points;
            Duration = duration;
            m_lengthInSamples = System.Math.Max(duration * 0.001f * VelteNex.SampleRate, 1.0f);
            m_position = 0;
        }

        public float Tick()
        {
            float t = m_position++ / m_lengthInSamples;
            if (m_points.Length == 0)
            {
                return 1.0f;
            }
            if (t <= m_points[0].X)
            {
                return m_points[0].Y;
            }
            for (int i = 1; i < m_points.Length; i++)
            {
                if (t <= m_points[i].X)
                {
                    PointF a = m_points[i - 1];
                    PointF b = m_points[i];
                    float span = b.X - a.X;
                    return span > 0.0f ? a.Y + (b.Y - a.Y) * (t - a.X) / span : b.Y;
                }
            }
            return m_points[m_points.Length - 1].Y;
        }
    }
}
