using System.Drawing;

namespace VelteNex
{
    /// <summary>
    /// One peak of the spectral editor. Position is normalised: X 0..1 is the frequency axis and
    /// Y 0..1 the height (1 at the top). Width is the normalised band width derived from the
    /// peak's apex angle.
    /// </summary>
    public class PeakData
    {
        public PointF Position { get; set; }
        public float Width { get; set; }
        public float Angle { get; set; }

        public PeakData(PointF position, float width, float angle)
        {
            Position = position;
            Width = width;
            Angle = angle;
        }

        public PeakData Clone()
        {
            return new PeakData(Position, Width, Angle);
        }
    }
}
