/*
 * Paints a tool strip's own look: a one-pixel border, a menu item background that switches to dark
 * blue under the mouse, and item text drawn shifted left.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alto.Controls.FileTree
{
	/// <summary>
	/// This class is used to get full control of the painting of the tool strip.
	/// </summary>
	public class AltoFileTreeToolStripRenderer: ToolStripRenderer
	{
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBorder(e);

			Rectangle borderRect = e.AffectedBounds;

		    // DrawRectangle covers width+1 pixels, so a 100-wide area gives a right edge at x=99,
		    // inside the bounds.
		    borderRect.Width -= 1;
		    borderRect.Height -= 1;

		    using (Pen pen = new Pen(Colors.WaveformSeparationLine))
		    {
			    e.Graphics.DrawRectangle(pen, borderRect);
		    }
		}

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
	        base.OnRenderMenuItemBackground(e);

	        e.Graphics.Clear(e.ToolStrip.BackColor);

	        // The cursor's screen position is mapped into strip coordinates, the same space as
	        // Item.Bounds.
	        if (e.Item.Bounds.Contains(e.ToolStrip.PointToClient(Cursor.Position)))
	        {
		        e.Graphics.Clear(Colors.BlockPlayerDarkBlue);
	        }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
	        Rectangle textRect = e.TextRectangle;

	        textRect.Width = e.Item.Width - 3;
	        // The text box spans the item's width minus 3 pixels and starts 5 pixels further left.
	        textRect.X -= 5;

	        TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, textRect, e.TextColor, e.TextFormat);
        }
    }
}
