/*
 * Presents a check box as a play/stop toggle drawn only from bitmaps. The unchecked state shows
 * play images and the checked state shows stop images, each with normal, hover and pressed
 * variants chosen by the mouse handlers. m_bMouseEntered records whether the pointer is over the
 * control so that OnCheckedChanged can pick the hover or normal image. Checking raises
 * SingleSoundPlay and unchecking raises SingleSoundStop, and both events take no arguments.
 * Painting, focus outline and Space handling follow the same scheme as the export button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    public class InteractiveDialoguePlayButton : CheckBox
    {
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave; read only in OnCheckedChanged.
        /// </summary>
        private bool m_bMouseEntered = false;
        public InteractiveDialoguePlayButton()
        {
            this.Image = Properties.Resources.BSCPlayNormal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Clearing to the parent's colour hides the default check box glyph and text drawn by
            // the base.
            e.Graphics.Clear(this.Parent.BackColor);
            e.Graphics.DrawImage(this.Image, 0, 0, this.Image.Width, this.Image.Height);

            if (this.Focused)
            {
                Rectangle rectInterval = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
                using (Pen p = new Pen(Color.Black, 1))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    e.Graphics.DrawRectangle(p, rectInterval);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);
            m_bMouseEntered = true;
            // While checked, hovering shows the stop variant; otherwise it shows the play variant.
            if (this.Checked)
            {
                this.Image = Properties.Resources.BSCStopHover;
            }
            else
            {
                this.Image = Properties.Resources.BSCPlayHover;
            }

            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            m_bMouseEntered = false;
            if (this.Checked)
            {
                this.Image = Properties.Resources.BSCStopNormal;
            }
            else
            {
                this.Image = Properties.Resources.BSCPlayNormal;
            }

            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // The pressed image matches the current state: stop when checked, play when unchecked.
            if (this.Checked)
            {
                this.Image = Properties.Resources.BSCStopPressed;
            }
            else
            {
                this.Image = Properties.Resources.BSCPlayPressed;
            }
            this.Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (this.Checked)
            {
                this.Image = Properties.Resources.BSCStopHover;
            }
            else
            {
                this.Image = Properties.Resources.BSCPlayHover;
            }

            this.Refresh();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Both branches use play images even when Checked is true, so re-enabling a checked
            // control shows the play image until a mouse event or check change replaces it.
            if (this.Enabled)
            {
                this.Image = Properties.Resources.BSCPlayNormal;
            }
            else
            {
                this.Image = Properties.Resources.BSCPlayDisable;
            }

            this.Refresh();
        }

        public event BSC_SinglePlayEventHandler SingleSoundPlay;
        public event BSC_SinglePlayEventHandler SingleSoundStop;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            if (this.Checked)
            {
                // When the pointer is over the control, the image is left to the mouse handlers,
                // and OnMouseUp sets the stop or play hover image for the state.
                if (!m_bMouseEntered)
                {
                    this.Image = Properties.Resources.BSCStopNormal;
                    this.Refresh();
                }

                if (SingleSoundPlay != null)
                {
                    SingleSoundPlay();
                }
            }
            else
            {
                // On unchecking, the image is always reset: the hover variant if the pointer is
                // over the control, otherwise the normal one.
                if (!m_bMouseEntered)
                {
                    this.Image = Properties.Resources.BSCPlayNormal;
                }
                else
                {
                    this.Image = Properties.Resources.BSCPlayHover;
                }

                this.Refresh();

                // The stop event is raised after the image has been refreshed, mirroring the play
                // branch.
                if (SingleSoundStop != null)
                {
                    SingleSoundStop();
                }
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            if (e.KeyCode == Keys.Space)
            {
                e.IsInputKey = true;
            }
        }
    }
}
