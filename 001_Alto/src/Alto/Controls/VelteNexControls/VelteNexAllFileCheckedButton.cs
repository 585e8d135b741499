/*
 * A button that shows which of two modes, Select or Deselect, it is in, using separate images for
 * the normal, hot, pressed and disabled look of each mode. Clicking raises ModeChanged with the
 * mode held at the moment of the click and then flips the mode. Setting CurrentMode only swaps the
 * image and repaints; it does not raise the event. The create, mouse and enable overrides each
 * choose the image for the current mode, and OnPaint draws whichever image is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    public class VelteNexAllFileCheckedButton : Button
    {
        public enum Mode
        {
            Select,
            Deselect
        }

        /// <summary>
        /// Raised only from OnClick, before the mode flips, so handlers get the mode the button had
        /// when it was clicked.
        /// </summary>
        public event VelteNexAllFileCheckedButtonModeChangeEventHandler ModeChanged;

        /// <summary>
        /// Starts in Deselect, which pairs with the unchecked images.
        /// </summary>
        private Mode m_mode = Mode.Deselect;
        public Mode CurrentMode
        {
            get { return m_mode; }
            set
            {
                // Assigning here updates the image and repaints but never raises ModeChanged.
                m_mode = value;
                ModeChangedHelper();
            }
        }

        /// <summary>
        /// Uses the normal image when enabled and the disabled image otherwise, for the current
        /// mode, then forces an immediate repaint.
        /// </summary>
        private void ModeChangedHelper()
        {
            if (this.Enabled)
            {
                if (m_mode == Mode.Deselect)
                    this.Image = Properties.Resources.VelteNex_AllUncheckedNormal;
                else
                    this.Image = Properties.Resources.VelteNex_AllCheckedNormal;
            }
            else
            {
                if (m_mode == Mode.Deselect)
                    this.Image = Properties.Resources.VelteNex_AllUncheckedDisabled;
                else
                    this.Image = Properties.Resources.VelteNex_AllCheckedDisabled;
            }
            this.Refresh();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Gives the button its first image once it is created, for example the unchecked
            // normal image for the default Deselect mode when enabled.
            ModeChangedHelper();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Clears the whole surface and draws the image at its own size from the top-left
            // corner, without scaling it to the button.
            e.Graphics.Clear(this.BackColor);
            e.Graphics.DrawImage(this.Image, 0, 0, this.Image.Width, this.Image.Height);

            // The dotted focus outline uses width and height minus one so that its right and
            // bottom edges stay inside the client area.
            if (this.Focused)
            {
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (m_mode == Mode.Deselect)
                this.Image = Properties.Resources.VelteNex_AllUncheckedHot;
            else
                this.Image = Properties.Resources.VelteNex_AllCheckedHot;
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (m_mode == Mode.Deselect)
                this.Image = Properties.Resources.VelteNex_AllUncheckedNormal;
            else
                this.Image = Properties.Resources.VelteNex_AllCheckedNormal;
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left mouse button switches to the pressed image.
            if (e.Button == MouseButtons.Left)
            {
                if (m_mode == Mode.Deselect)
                    this.Image = Properties.Resources.VelteNex_AllUncheckedPressed;
                else
                    this.Image = Properties.Resources.VelteNex_AllCheckedPressed;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // On release the pointer is taken to be still over the button, so the hot image
                // returns rather than the normal one.
                if (m_mode == Mode.Deselect)
                    this.Image = Properties.Resources.VelteNex_AllUncheckedHot;
                else
                    this.Image = Properties.Resources.VelteNex_AllCheckedHot;
                this.Refresh();
            }
        }
        
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                if (m_mode == Mode.Deselect)
                    this.Image = Properties.Resources.VelteNex_AllUncheckedNormal;
                else
                    this.Image = Properties.Resources.VelteNex_AllCheckedNormal;
            }
            else
            {
                if (m_mode == Mode.Deselect)
                    this.Image = Properties.Resources.VelteNex_AllUncheckedDisabled;
                else
                    this.Image = Properties.Resources.VelteNex_AllCheckedDisabled;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Handlers see the old mode: starting from Deselect, the first click reports Deselect
            // and leaves the mode at Select.
            if (ModeChanged != null)
                ModeChanged(this, m_mode);

            if (m_mode == Mode.Deselect)
                m_mode = Mode.Select;
            else
                m_mode = Mode.Deselect;

            this.Refresh();
        }

        /// <summary>
        /// Handler signature for ModeChanged, passing the button and the mode it had when clicked.
        /// </summary>
        public delegate void VelteNexAllFileCheckedButtonModeChangeEventHandler(VelteNexAllFileCheckedButton sender, Mode mode);
    }
}
