/*
 * A 13-by-13 picture box that swaps among three resource images to show mouse state: the normal
 * image at rest, the hot image on hover, and the selected image while the left button is held.
 * Each mouse override calls the base handler first and then sets the image.
 */
using System;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    public class RemoveButtonPicuterBox : PictureBox
    {
        public RemoveButtonPicuterBox()
        {
            // Lets the control take focus, which a PictureBox does not do by default.
            this.SetStyle(ControlStyles.Selectable, true);
            this.DoubleBuffered = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Image = Alto.Properties.Resources.BRRemoveRenamingRuleSettingsNormal;
            this.Size = new System.Drawing.Size(13, 13);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = Alto.Properties.Resources.BRRemoveRenamingRuleSettingsHot;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = Alto.Properties.Resources.BRRemoveRenamingRuleSettingsNormal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Other buttons leave the current image unchanged.
            if (e.Button == MouseButtons.Left)
            {
                this.Image = Alto.Properties.Resources.BRRemoveRenamingRuleSettingsSelected;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // Goes back to the hot image rather than normal; OnMouseLeave restores the normal
                // image later.
                this.Image = Alto.Properties.Resources.BRRemoveRenamingRuleSettingsHot;
            }
        }

    }
}
