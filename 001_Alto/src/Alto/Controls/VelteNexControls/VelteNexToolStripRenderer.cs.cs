/*
 * Custom tool strip renderer that derives its colours from the strip's back colour. Borders are
 * drawn at half brightness, a hovered menu item is filled 20% brighter with each channel capped at
 * 255, and separators are a dashed line in the item's fore colour across its middle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.VelteNexControls
{
    public class VelteNexToolStripRenderer : ToolStripRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);

            // Shrinks by one pixel because DrawRectangle with a one-pixel pen covers width+1 and
            // height+1, which would put the right and bottom edges outside the bounds.
            Rectangle bounds = e.AffectedBounds;
            bounds.Width -= 1;
            bounds.Height -= 1;

            // Halves each channel; for example, back colour 200,100,50 gives a border of
            // 100,50,25.
            int r = (int)(e.BackColor.R * 0.5f);
            int g = (int)(e.BackColor.G * 0.5f);
            int b = (int)(e.BackColor.B * 0.5f);

            using (Pen pen = new Pen(Color.FromArgb(r, g, b)))
            {
                e.Graphics.DrawRectangle(pen, bounds);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderMenuItemBackground(e);

            // Clears to the strip colour first. The cursor is then converted from screen to strip
            // coordinates to test it against the item bounds.
            e.Graphics.Clear(e.ToolStrip.BackColor);
            if (e.Item.Bounds.Contains(e.ToolStrip.PointToClient(Cursor.Position)))
            {
                // Example: 200 * 1.2 = 240, while 220 * 1.2 = 264 is capped at 255.
                int r = Math.Min(255, (int)(e.ToolStrip.BackColor.R * 1.2f));
                int g = Math.Min(255, (int)(e.ToolStrip.BackColor.G * 1.2f));
                int b = Math.Min(255, (int)(e.ToolStrip.BackColor.B * 1.2f));

                e.Graphics.Clear(
                    Color.FromArgb(r, g, b)
                    );
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            base.OnRenderSeparator(e);

            // Vertical middle of the item, where the dashed line is drawn edge to edge.
            float y = (float)e.Item.Size.Height / 2;

            using (Pen pen = new Pen(e.Item.ForeColor, 1))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawLine(pen, 0.0f, y, (float)e.Item.Size.Width, y);
            }
        }
    }
}
