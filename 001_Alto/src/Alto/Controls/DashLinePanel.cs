/*
 * Draws a fixed-width vertical separator and turns string drops on it into new-step requests. The
 * panel paints a gray dotted line down its centre. Dragging string data over it offers a copy, and
 * entering it raises ChangeDragCursor with the insert-step cursor kind. A drop is matched against
 * the project's reference paths, and InsertNewStep is raised with the matching path.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class DashLinePanel : Panel
    {
        public DashLinePanel()
        {
            this.DoubleBuffered = true;
            // A height of 0 in both sizes leaves height unconstrained, so only the width is pinned
            // to 20 pixels.
            this.MaximumSize = new Size(20, 0);
            this.MinimumSize = new Size(20, 0);

            this.AllowDrop = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // With the fixed width of 20 this is x = 10, so the line sits in the middle.
            int nXPosition = this.Width / 2;
            using (Pen p = new Pen(Color.Gray, 3))
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                e.Graphics.DrawLine(p, nXPosition, 0, nXPosition, this.Height);
            }
        }

        public event BSC_ChangeDragCursorEventHandler ChangeDragCursor;
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Only string payloads can be dropped, so every other format shows the no-drop cursor.
            if (e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            // The null check skips raising the event when nothing has subscribed.
            if (ChangeDragCursor != null)
            {
                ChangeDragCursor(InteractiveDialogueCursorKind.InsertStep);
            }
        }

        public event BSC_InsertNewStep InsertNewStep;
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            if (e.Data.GetDataPresent(typeof(string)))
            {
                string strFileName = (string)e.Data.GetData(typeof(string));
                // A reference path with the dropped file name, else one containing it, is taken.
                // The drop is ignored if no reference path contains the dropped file name.
                var refPaths = Globals.Project.SourceProject.GetReferencePaths();
                // Only the final segment is compared, so a dropped "C:\tmp\a.wav" is matched as
                // "a.wav".
                string droppedFileName = System.IO.Path.GetFileName(strFileName);
                // For "a.wav", a reference path ending in "\a.wav" wins; otherwise the first path
                // containing "a.wav" anywhere, such as "...\xa.wav", is used. Both comparisons are
                // case-sensitive.
                strFileName = refPaths.FirstOrDefault(name => System.IO.Path.GetFileName(name) == droppedFileName) ?? refPaths.FirstOrDefault(name => name.Contains(droppedFileName));
                if (strFileName == null)
                {
                    return;
                }
                if (InsertNewStep != null)
                {
                    InsertNewStep(this, strFileName);
                }
            }
        }
    }
}
