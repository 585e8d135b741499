using System.Collections.Generic;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Builds the dark grid drawn behind the curve graphs of the effect panels, once per size;
    /// later requests for the same size get the cached image.
    /// </summary>
    public static class VelteNexGridBackgroundManager
    {
        private const int GRID_DIVISIONS = 4;
        private static readonly Dictionary<Size, Image> m_s_images = new Dictionary<Size, Image>();

        public static Image GetImage(Size size)
        {
            Image image;
            if (m_s_images.TryGetValue(size, out image))
            {
                return image;
            }
            Bitmap bmp = new Bitmap(System.Math.Max(size.Width, 1), System.Math.Max(size.Height, 1));
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(VelteNexEffectPanelBase.BACKGROUND_LIGHT, 1.0f))
            {
                g.Clear(VelteNexEffectPanelBase.BACKGROUND_DARK_DARK);
                for (int i = 1; i < GRID_DIVISIONS; i++)
                {
                    int x = bmp.Width * i / GRID_DIVISIONS;
                    int y = bmp.Height * i / GRID_DIVISIONS;
                    g.DrawLine(pen, x, 0, x, bmp.Height);
                    g.DrawLine(pen, 0, y, bmp.Width, y);
                }
            }
            m_s_images.Add(size, bmp);
            return bmp;
        }

        /// <summary>
        /// Frees every cached grid image; later requests build them again.
        /// </summary>
        public static void RelaseAllImages()
        {
            foreach (Image image in m_s_images.Values)
            {
                image.Dispose();
            }
            m_s_images.Clear();
        }
    }
}
