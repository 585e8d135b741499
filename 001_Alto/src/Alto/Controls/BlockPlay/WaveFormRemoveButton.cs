/*
 * A borderless, flat Windows Forms button that draws only an X across its area, with the X's look
 * depending on the mouse. The mouse overrides each set one private state field and call Refresh.
 * OnPaint reads that field to choose the pens. Transparent flat-appearance colors keep the base
 * button from filling a hover or press background behind the cross.
 */
#region Using Statements

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

#endregion

namespace Alto.Controls.BlockPlay
{
    public class WaveFormRemoveButton : Button
    {
        enum State { Normal, Hot, Pressed };

        /// <summary>
        /// Starts as Normal, the enum's first value, so the cross is dark gray until the mouse
        /// first enters.
        /// </summary>
        State m_state;

        public WaveFormRemoveButton()
        {
            this.DoubleBuffered = true;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Keeps the control from receiving focus.
            this.SetStyle(ControlStyles.Selectable, false);

            this.BackColor = Color.Transparent;

            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatAppearance.CheckedBackColor = Color.Transparent;

            this.Text = "";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base button paints first, so the cross is drawn on top of it.
            base.OnPaint(e);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			switch (m_state)
			{
				case State.Hot:
				{
                    using (Pen pen = new Pen(Color.White, 2))
                    {
                        pen.StartCap = LineCap.Round;
                        pen.EndCap = LineCap.Round;
                        // Ending at Width - 1 and Height - 1 keeps the stroke on the last pixel
                        // row and column: a 10x10 button draws from (0,0) to (9,9).
                        e.Graphics.DrawLine(pen, 0,          0,           Width - 1, Height - 1);
                        e.Graphics.DrawLine(pen, Width - 1,  0,           0,         Height - 1);
                    }
					break;
				}

				case State.Normal:
				{
                    using (Pen pen = new Pen(Color.DarkGray, 2))
                    {
                        pen.StartCap = LineCap.Round;
                        pen.EndCap = LineCap.Round;
                        e.Graphics.DrawLine(pen, 0, 0, Width - 1, Height - 1);
                        e.Graphics.DrawLine(pen, Width - 1, 0, 0, Height - 1);
                    }
					break;
				}

				case State.Pressed:
				{
                    // A wide half-transparent white stroke (alpha 128, 4.5 px) is drawn first, and
                    // the 2 px white cross goes over it, giving a halo while pressed.
                    using (Pen pen1 = new Pen(Color.FromArgb(128, Color.White), 4.5f))
                    {
                        pen1.StartCap = LineCap.Round;
                        pen1.EndCap = LineCap.Round;
                        e.Graphics.DrawLine(pen1, 0, 0, Width - 1, Height - 1);
                        e.Graphics.DrawLine(pen1, Width - 1, 0, 0, Height - 1);
                    }
                    using (Pen pen2 = new Pen(Color.White, 2))
                    {
                        pen2.StartCap = LineCap.Round;
                        pen2.EndCap = LineCap.Round;
                        e.Graphics.DrawLine(pen2, 0, 0, Width - 1, Height - 1);
                        e.Graphics.DrawLine(pen2, Width - 1,  0,           0,         Height - 1);
                    }
					break;
				}
			}            
        }

		protected override void OnMouseEnter(EventArgs e)
		{
            base.OnMouseEnter(e);

            m_state = State.Hot;
            
            // Refresh repaints at once, so the new state shows without waiting for a queued paint.
            Refresh();
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
            base.OnMouseLeave(e);

            m_state = State.Normal;

            Refresh();
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
            base.OnMouseDown(mevent);

            m_state = State.Pressed;

            Refresh();
		}
		
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
            base.OnMouseUp(mevent);            

            // Releasing the mouse returns to Hot; only OnMouseLeave resets to Normal.
            m_state = State.Hot;

            Refresh();
		}
    }
}
