/*
 * Draws a fixed-size button entirely from bitmap resources instead of the standard button look.
 * Each paint picks one of twelve images along three axes: Up or Down from IsDown, Language or
 * Label from IsLanguage, and the look. The look is Disabled when the control is off; otherwise
 * Normal, Hot or Pressed comes from the tracked mouse state. The mouse handlers only update that
 * state and force a repaint, so all image selection happens in OnPaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

using Alto.Properties;

namespace Alto.Controls
{
    public class AltoReportUpDownScroolButton : Button
    {
        /// <summary>
        /// Inside this class this nested enum hides the WinForms ButtonState enum, so m_state uses
        /// these three values.
        /// </summary>
        private enum ButtonState
        {
            Normal,
            Hot,
            Pressed
        };

        /// <summary>
        /// Starts as Normal because that is the enum's zero value, and only the four mouse handlers
        /// change it.
        /// </summary>
        private ButtonState m_state;
        /// <summary>
        /// True selects the Down image of each pair, false the Up image.
        /// </summary>
        private bool m_bIsDown;
        /// <summary>
        /// True selects the Language image family, false the Label family.
        /// </summary>
        private bool m_bLanguage;

        /// <summary>
        /// The setter does not repaint, so a change shows only on the next paint, for example after
        /// the caller calls Invalidate or Refresh.
        /// </summary>
        public bool IsDown
        {
            get
            {
                return m_bIsDown;
            }
            set
            {
                m_bIsDown = value;
            }
        }
        /// <summary>
        /// Like IsDown, setting this does not trigger a repaint by itself.
        /// </summary>
        public bool IsLanguage
        {
            get
            {
                return m_bLanguage;
            }
            set
            {
                m_bLanguage = value;
            }
        }

        /// <summary>
        /// Minimum and maximum are both pinned to one bitmap's size, so the control cannot be
        /// resized. Every image is drawn at Width by Height, so any bitmap of another size is
        /// stretched to this one.
        /// </summary>
        public AltoReportUpDownScroolButton()
        {
            MaximumSize = Resources.ARSBLabelDownDisabled.Size;
            MinimumSize = Resources.ARSBLabelDownDisabled.Size;
            Size = Resources.ARSBLabelDownDisabled.Size;
        }

         /// <summary>
         /// Clearing with the parent's colour first lets transparent parts of the bitmap show the
         /// parent's background, so Parent must be set whenever a paint happens. For example,
         /// Enabled with Hot, IsLanguage true and IsDown false draws ARSBLanguageUpHover.
         /// </summary>
         protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.Clear(Parent.BackColor);

            if (Enabled)
            {
                switch (m_state)
                {
                    case ButtonState.Normal:
                        if (m_bLanguage)
                        {
                            if (!m_bIsDown)
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLanguageUpNormal, 0, 0, Width, Height);
                            }
                            else
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLanguageDownNormal, 0, 0, Width, Height);
                            }
                        }
                        else
                        {
                            if (!m_bIsDown)
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLabelUpNormal, 0, 0, Width, Height);
                            }
                            else
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLabelDownNormal, 0, 0, Width, Height);
                            }
                        }
                        break;

                    case ButtonState.Hot:
                        if (m_bLanguage)
                        {
                            if (!m_bIsDown)
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLanguageUpHover, 0, 0, Width, Height);
                            }
                            else
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLanguageDownHover, 0, 0, Width, Height);
                            }
                        }
                        else
                        {
                            if (!m_bIsDown)
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLabelUpHover, 0, 0, Width, Height);
                            }
                            else
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLabelDownHover, 0, 0, Width, Height);
                            }
                        }
                        break;

                    case ButtonState.Pressed:
                        if (m_bLanguage)
                        {
                            if (!m_bIsDown)
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLanguageUpPress, 0, 0, Width, Height);
                            }
                            else
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLanguageDownPress, 0, 0, Width, Height);
                            }
                        }
                        else
                        {
                            if (!m_bIsDown)
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLabelUpPress, 0, 0, Width, Height);
                            }
                            else
                            {
                                pevent.Graphics.DrawImage(Resources.ARSBLabelDownPress, 0, 0, Width, Height);
                            }
                        }
                        break;
                }
            }
            else
            {
                // When disabled, m_state is ignored, so a stale Hot or Pressed value does not
                // affect the disabled image.
                if (m_bLanguage)
                {
                    if (!m_bIsDown)
                    {
                        pevent.Graphics.DrawImage(Resources.ARSBLanguageUpDisabled, 0, 0, Width, Height);
                    }
                    else
                    {
                        pevent.Graphics.DrawImage(Resources.ARSBLanguageDownDisabled, 0, 0, Width, Height);
                    }
                }
                else
                {
                    if (!m_bIsDown)
                    {
                        pevent.Graphics.DrawImage(Resources.ARSBLabelUpDisabled, 0, 0, Width, Height);
                    }
                    else
                    {
                        pevent.Graphics.DrawImage(Resources.ARSBLabelDownDisabled, 0, 0, Width, Height);
                    }
                }
            }
        }

        /// <summary>
        /// Refresh redraws at once rather than waiting for a queued paint, so the pressed image
        /// shows as soon as the button goes down.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            m_state = ButtonState.Pressed;
            this.Refresh();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_state = ButtonState.Hot;
            this.Refresh();
        }
    
        /// <summary>
        /// Resets to Normal, which also clears Pressed if the pointer leaves while the button is
        /// held.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_state = ButtonState.Normal;
            this.Refresh();
        }

        /// <summary>
        /// Release returns to Hot rather than Normal, because the button still shows its hover
        /// image until OnMouseLeave sets Normal.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            m_state = ButtonState.Hot;
            this.Refresh();
        }
    }
}
