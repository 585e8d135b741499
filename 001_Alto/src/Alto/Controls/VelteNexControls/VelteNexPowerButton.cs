/*
 * Draws a fixed 25×25 toggle, which is a check box in button appearance, entirely from six bitmaps
 * chosen by checked state, hover and left-button press.
 */
using Alto.Properties;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// VelteNexタブ上で使われるパワーボタン
    /// </summary>
    public class VelteNexPowerButton : CheckBox
    {
        public VelteNexPowerButton()
        {
            this.DoubleBuffered = true;
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.Size = new Size(25, 25);
            // Setting equal minimum and maximum sizes locks the control at 25×25 whatever layout
            // asks for.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Clearing with the parent's back color wipes what base.OnPaint drew, so only the
            // chosen image remains, even though the base painting still runs first.
            pevent.Graphics.Clear(this.Parent.BackColor);

            Rectangle r = this.ClientRectangle;
            // Hover and press are read from the live cursor position and mouse buttons at paint
            // time rather than tracked from events. The image therefore changes only when the
            // control repaints.
            if (this.Checked)
            {
                if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        pevent.Graphics.DrawImage(Resources.VelteNex_CHK_Power_Checked_Pressed, r);
                    }
                    else
                    {
                        pevent.Graphics.DrawImage(Resources.VelteNex_CHK_Power_Checked_Hot, r);
                    }
                }
                else
                {
                    pevent.Graphics.DrawImage(Resources.VelteNex_CHK_Power_Checked_Normal, r);
                }
            }
            else
            {
                if (this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        pevent.Graphics.DrawImage(Resources.VelteNex_CHK_Power_Unchecked_Pressed, r);
                    }
                    else
                    {
                        pevent.Graphics.DrawImage(Resources.VelteNex_CHK_Power_Unchecked_Hot, r);
                    }
                }
                else
                {
                    pevent.Graphics.DrawImage(Resources.VelteNex_CHK_Power_Unchecked_Normal, r);
                }
            }
        }
    }
}
