using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
    /// <summary>
    /// An image beside a wrapped message, as tall as the taller of the two.
    /// </summary>
    public class ErrorPanel : Panel
    {
        private const int MARGIN = 6;

        private readonly PictureBox m_picImage = new PictureBox();
        private readonly Label m_lblText = new Label();

        public ErrorPanel()
        {
            m_picImage.SizeMode = PictureBoxSizeMode.AutoSize;
            m_lblText.AutoSize = false;
            Controls.Add(m_picImage);
            Controls.Add(m_lblText);
        }

        /// <summary>
        /// Call after setting Width: the text wraps within it.
        /// </summary>
        public void SetImageAndText(Image image, string text)
        {
            m_picImage.Image = image;
            m_picImage.Location = Point.Empty;

            int textLeft = (image != null ? image.Width : 0) + MARGIN;
            m_lblText.ForeColor = ForeColor;
            m_lblText.Text = text;
            Size textSize = TextRenderer.MeasureText(text, m_lblText.Font, new Size(Width - textLeft, int.MaxValue), TextFormatFlags.WordBreak);
            m_lblText.Bounds = new Rectangle(textLeft, 0, Width - textLeft, textSize.Height);

            Height = Math.Max(m_picImage.Height, m_lblText.Height);
        }
    }
}
