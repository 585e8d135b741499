/*
 * A button drawn entirely from bitmap resources that switches between two modes, Select and
 * Deselect, on each click. The private m_mode field is the shared state: every handler reads it to
 * choose between the AllUnchecked and AllChecked image families. The mouse and enable handlers
 * then pick the Hot, Pressed, Normal or Disabled picture within that family. OnCreateControl and
 * the CurrentMode setter both go through ModeChangedHelper to set the resting picture, and OnClick
 * reports the mode to ModeChanged subscribers before flipping it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alto.Controls.BatchRenamer
{
    public class BatchRenamerAllFileCheckeButton : Button
    {
        /// <summary>
        /// Raised only from OnClick; assigning CurrentMode in code does not raise it.
        /// </summary>
        public event ButtonModeChangeEventHandler ModeChanged;
        public enum Mode
        {
            Select,
            Deselect
        }
        /// <summary>
        /// Setting this swaps in the Normal or Disabled picture for the new mode right away,
        /// through ModeChangedHelper, without raising ModeChanged.
        /// </summary>
        public Mode CurrentMode
        {
            get
            {
                return m_mode;
            }
            set
            {
                m_mode = value;
                ModeChangedHelper();
            }
        }
        /// <summary>
        /// Starts as Deselect, so a new button shows the AllUnchecked pictures.
        /// </summary>
        private Mode m_mode = Mode.Deselect;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Assigns the first picture once the control exists; OnPaint draws Image without
            // checking for null, so it relies on this having run.
            ModeChangedHelper();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            e.Graphics.DrawImage(Image, 0, 0, Image.Width, Image.Height);

            // フォーカス文字表示
            if (Focused)
            {
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    pen.DashStyle = DashStyle.Dot;
                    // The minus one keeps the dotted one-pixel border inside the control: on a 20
                    // by 20 button it covers pixels 0 to 19.
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (m_mode == Mode.Deselect)
            {
                Image = Properties.Resources.AllUncheckedHot;
            }
            else
            {
                Image = Properties.Resources.AllCheckedHot;
            }
            Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (m_mode == Mode.Deselect)
            {
                Image = Properties.Resources.AllUncheckedNormal;
            }
            else
            {
                Image = Properties.Resources.AllCheckedNormal;
            }
            Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button changes the picture here and in OnMouseUp; other buttons leave
            // it as it was.
            if (e.Button == MouseButtons.Left)
            {
                if (m_mode == Mode.Deselect)
                {
                    Image = Properties.Resources.AllUncheckedPressed;
                }
                else
                {
                    Image = Properties.Resources.AllCheckedPressed;
                }
                Refresh();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                if (m_mode == Mode.Deselect)
                {
                    Image = Properties.Resources.AllUncheckedHot;
                }
                else
                {
                    Image = Properties.Resources.AllCheckedHot;
                }
                Refresh();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (Enabled)
            {
                if (m_mode == Mode.Deselect)
                {
                    Image = Properties.Resources.AllUncheckedNormal;
                }
                else
                {
                    Image = Properties.Resources.AllCheckedNormal;
                }

            }
            else
            {
                if (m_mode == Mode.Deselect)
                {
                    Image = Properties.Resources.AllUncheckedDisabled;
                }
                else
                {
                    Image = Properties.Resources.AllCheckedDisabled;
                }

            }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // Subscribers get the mode as it stood before this click. For example, a click while
            // in Deselect passes Deselect, and then m_mode becomes Select.
            if (ModeChanged != null)
            {
                ModeChanged(this, m_mode);
            }

            if (m_mode == Mode.Deselect)
            {
                m_mode = Mode.Select;
            }
            else
            {
                m_mode = Mode.Deselect;
            }
            // Image is not reassigned here; the other handlers read the new m_mode the next time
            // they choose a picture.
            Refresh();
        }

        /// <summary>
        /// Picks the resting picture: Normal or Disabled by Enabled, from the Checked or Unchecked
        /// family by m_mode, then repaints.
        /// </summary>
        private void ModeChangedHelper()
        {
            if(Enabled)
            {
                if (m_mode == Mode.Deselect)
                {
                    Image = Properties.Resources.AllUncheckedNormal;
                }
                else
                {
                    Image = Properties.Resources.AllCheckedNormal;
                }
            }
            else
            {
                if (m_mode == Mode.Deselect)
                {
                    Image = Properties.Resources.AllUncheckedDisabled;
                }
                else
                {
                    Image = Properties.Resources.AllCheckedDisabled;
                }
            }
            Refresh();
        }

        /// <summary>
        /// Handler type for ModeChanged; it receives the sending button and the mode that button
        /// held when it was clicked.
        /// </summary>
        public delegate void ButtonModeChangeEventHandler(BatchRenamerAllFileCheckeButton sender, Mode mode);
    }

}
