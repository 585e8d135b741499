/*
 * Maps each Modulation value to a thumbnail image and a color, and paints round dots filled with
 * that color. Both DrawDot overloads look up the color with GetColor, put it into one shared
 * static brush, then fill and outline an ellipse on the paint event's Graphics. The outline pen is
 * never recolored, so every dot gets a rim in the None color. Values without a case fall back to a
 * null image and a transparent color.
 */
namespace Alto.Controls.VelteNexControls
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using static VelteNex.Data.Parameter;

    public static class ModulationExt
    {
        /// <summary>
        /// Default diameter in pixels for the DrawDot overload that takes a location.
        /// </summary>
        public const int DOT_SIZE = 14;
        private static readonly Color COLOR_OF_NONE = Color.FromArgb(23, 25, 31);
        private static readonly Color COLOR_OF_AMPLITUDE = Color.FromArgb(255, 255, 255);
        private static readonly Color COLOR_OF_PITCH = Color.FromArgb(252, 113, 0);
        private static readonly Color COLOR_OF_NOISINESS = Color.FromArgb(249, 170, 0);
        private static readonly Color COLOR_OF_LFO_1 = Color.FromArgb(236, 57, 131);
        private static readonly Color COLOR_OF_LFO_2 = Color.FromArgb(184, 57, 240);
        private static readonly Color COLOR_OF_ENV_1 = Color.FromArgb(57, 185, 245);
        private static readonly Color COLOR_OF_ENV_2 = Color.FromArgb(67, 195, 163);
        /// <summary>
        /// Shared by all calls; its Color is overwritten by each DrawDot before filling, so it
        /// keeps whatever color was drawn last.
        /// </summary>
        private static SolidBrush m_s_dotBrush = new SolidBrush(COLOR_OF_NONE);
        /// <summary>
        /// Outline pen stays in the None color because no method here changes it.
        /// </summary>
        private static Pen m_s_dotPen = new Pen(COLOR_OF_NONE);

        public static Image GetThumbImage(this Modulation me)
        {
            // Stays null for any Modulation value without a case, so callers get no image for it.
            Image result = null;
            switch (me)
            {
                case Modulation.None: result = Properties.Resources.VelteNex_ARRS_Thumb_Random_Empty; break;
                case Modulation.Amplitude: result = Properties.Resources.VelteNex_ARRS_Thumb_Amplitude; break;
                case Modulation.Noisiness: result = Properties.Resources.VelteNex_ARRS_Thumb_Noisiness; break;
                case Modulation.Pitch: result = Properties.Resources.VelteNex_ARRS_Thumb_Pitch; break;
                case Modulation.Envelope1: result = Properties.Resources.VelteNex_ARRS_Thumb_ENV_1; break;
                case Modulation.Envelope2: result = Properties.Resources.VelteNex_ARRS_Thumb_ENV_2; break;
                case Modulation.LFO1: result = Properties.Resources.VelteNex_ARRS_Thumb_LFO_1; break;
                case Modulation.LFO2: result = Properties.Resources.VelteNex_ARRS_Thumb_LFO_2; break;
            }
            return result;
        }

        public static Color GetColor(this Modulation me)
        {
            // Returned for unmatched values, so a dot drawn with it shows only its outline.
            Color result = Color.Transparent;
            switch (me)
            {
                case Modulation.None: result = COLOR_OF_NONE; break;
                case Modulation.Amplitude: result = COLOR_OF_AMPLITUDE; break;
                case Modulation.Noisiness: result = COLOR_OF_NOISINESS; break;
                case Modulation.Pitch: result = COLOR_OF_PITCH; break;
                case Modulation.Envelope1: result = COLOR_OF_ENV_1; break;
                case Modulation.Envelope2: result = COLOR_OF_ENV_2; break;
                case Modulation.LFO1: result = COLOR_OF_LFO_1; break;
                case Modulation.LFO2: result = COLOR_OF_LFO_2; break;
            }
            return result;
        }
        public static void DrawDot(this Modulation me, Control drawTarget, PaintEventArgs e)
        {
            // Set on every call because the Graphics comes from each paint event, not from this
            // class.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle cr = drawTarget.ClientRectangle;
            // Shrinking by one keeps the right and bottom edges of the outline inside the client
            // area; a 14x14 control gives a 13x13 rectangle at 0,0.
            cr.Width -= 1;
            cr.Height -= 1;
            m_s_dotBrush.Color = GetColor(me);
            e.Graphics.FillEllipse(m_s_dotBrush, cr);
            e.Graphics.DrawEllipse(m_s_dotPen, cr);
        }

        public static void DrawDot(this Modulation me, PaintEventArgs e, Point location, int dotSize = DOT_SIZE)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Location is the top-left corner and the size is not shrunk, so the outline can reach
            // location plus dotSize.
            Rectangle cr = new Rectangle(location, new Size(dotSize, dotSize));
            m_s_dotBrush.Color = GetColor(me);
            e.Graphics.FillEllipse(m_s_dotBrush, cr);
            e.Graphics.DrawEllipse(m_s_dotPen, cr);
        }
    }
}
