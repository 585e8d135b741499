/*
 * Paints one selectable entry: the current image scaled to the control's height with its
 * proportions kept, then the word-wrapped Text to its right. The three images are fixed at
 * construction, and the owner picks one through SetNormalImage, SetHotImage or SetSelectedImage.
 * Each of these stores the choice and invalidates, so all drawing happens in OnPaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// One choice of NewProjectForm: the project type's image on the left and its description on
    /// the right. The form switches the normal, hot and selected images as the mouse moves and
    /// clicks.
    /// </summary>
    public class AltoNewProjectButton : Control
    {
        /// <summary>
        /// Gap in pixels between the image and the text, and again between the text and the right
        /// edge.
        /// </summary>
        private const int TEXT_MARGIN = 10;

        private readonly ProjectType m_projectType;
        private readonly Image m_normalImage;
        private readonly Image m_hotImage;
        private readonly Image m_selectedImage;
        private Image m_currentImage;

        public ProjectType ProjectType
        {
            get { return m_projectType; }
        }

        public AltoNewProjectButton(ProjectType projectType, Image normal, Image hot, Image selected)
        {
            m_projectType = projectType;
            m_normalImage = normal;
            m_hotImage = hot;
            m_selectedImage = selected;
            // Starts in the normal state; a null image simply leaves the whole width to the text.
            m_currentImage = normal;

            // UserPaint hands all drawing to OnPaint. ResizeRedraw repaints on every resize,
            // because both the image width and the text wrap depend on the size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.StandardDoubleClick, true);
            BackColor = Color.FromArgb(41, 55, 72);
            ForeColor = Color.White;
        }

        public void SetNormalImage()
        {
            SetImage(m_normalImage);
        }

        public void SetHotImage()
        {
            SetImage(m_hotImage);
        }

        public void SetSelectedImage()
        {
            SetImage(m_selectedImage);
        }

        private void SetImage(Image image)
        {
            m_currentImage = image;
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text is drawn by hand, so a new Text shows only after this repaint.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int textLeft = TEXT_MARGIN;
            if (m_currentImage != null)
            {
                // The image keeps its own width and is fitted to the button height.
                int imageWidth = m_currentImage.Height > 0 ? m_currentImage.Width * Height / m_currentImage.Height : 0;
                e.Graphics.DrawImage(m_currentImage, new Rectangle(0, 0, imageWidth, Height));
                textLeft += imageWidth;
            }

            // The width is clamped at zero when the image and both margins already fill the
            // button.
            Rectangle textRect = new Rectangle(textLeft, 0, Math.Max(0, Width - textLeft - TEXT_MARGIN), Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
