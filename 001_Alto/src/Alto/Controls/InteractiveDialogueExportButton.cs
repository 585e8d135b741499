/*
 * Shows a button purely as an image, swapping among normal, hover, pressed and disabled bitmaps as
 * the mouse and the enabled state change. Every handler sets Image and then calls Refresh, so
 * OnPaint redraws at once with the new bitmap. A dotted rectangle marks keyboard focus, and Space
 * is treated as an input key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class InteractiveDialogueExportButton : Button
    {
        public InteractiveDialogueExportButton()
        {
            this.Image = Properties.Resources.BSCExportAudioNormal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Clearing to the parent's colour wipes whatever the base button painted, so only the
            // bitmap stays visible.
            e.Graphics.Clear(this.Parent.BackColor);
            // The image is drawn at its own size from the top-left corner and is not scaled to the
            // button's bounds.
            e.Graphics.DrawImage(this.Image, 0, 0, this.Image.Width, this.Image.Height);

            if (this.Focused)
            {
                // The rectangle is inset by one pixel; for a 30×30 button it is (1, 1, 28, 28),
                // and its right and bottom edges land at 29.
                Rectangle rectInterval = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
                using (Pen p = new Pen(Color.Black, 1))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, rectInterval);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = Properties.Resources.BSCExportAudioHover;
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = Properties.Resources.BSCExportAudioNormal;
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            this.Image = Properties.Resources.BSCExportAudioPressed;
            this.Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Releasing the button always returns to the hover image, wherever the pointer is.
            this.Image = Properties.Resources.BSCExportAudioHover;
            this.Refresh();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.Image = Properties.Resources.BSCExportAudioNormal;
            }
            else
            {
                this.Image = Properties.Resources.BSCExportAudioDisable;
            }
            this.Refresh();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // Marking Space as an input key lets it reach the control's normal key handling
            // instead of being taken as a dialog key.
            if (e.KeyCode == Keys.Space)
            {
                e.IsInputKey = true;
            }
        }
    }
}
