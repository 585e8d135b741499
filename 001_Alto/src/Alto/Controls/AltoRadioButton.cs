/*
 * Draws a radio button entirely from bitmap resources. It clears to the parent's background, picks
 * one of seven images from Enabled, Checked and a private mouse state, then draws the text to the
 * right and a dotted frame when focused. The mouse overrides only store that state, and OnPaint
 * reads it on the next repaint. Focus changes force an immediate repaint so the frame appears or
 * disappears. Releasing Return toggles Checked.
 */
using System.Drawing;
using System.Windows.Forms;
using Alto.Properties;

namespace Alto.Controls
{
  public class AltoRadioButton : RadioButton
  {
    private ButtonState m_buttonState;

    public AltoRadioButton()
    {
      SetStyle(ControlStyles.FixedHeight, true);
      // Double buffering keeps the clear-then-draw sequence in OnPaint from flickering.
      DoubleBuffered = true;
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
      // Painting over the parent's color hides any area the bitmaps and text do not cover.
      pevent.Graphics.Clear(Parent.BackColor);

      if (!Enabled)
      {
        // A disabled control shows one image, whatever Checked or the mouse state holds.
        pevent.Graphics.DrawImage(Resources.ARBDisabled, 0, 0, Resources.ARBDisabled.Width, Resources.ARBDisabled.Height);
      }
      else
      {
        if (Checked)
        {
          // The stored mouse state picks between the normal, hover and pressed variants of the
          // checked image.
          switch (m_buttonState)
          {
            case ButtonState.Normal:
              pevent.Graphics.DrawImage(Resources.ARBCheckedNormal, 0, 0, Resources.ARBCheckedNormal.Width, Resources.ARBCheckedNormal.Height);
              break;
            case ButtonState.Hot:
              pevent.Graphics.DrawImage(Resources.ARBCheckedHover, 0, 0, Resources.ARBCheckedHover.Width, Resources.ARBCheckedHover.Height);
              break;
            case ButtonState.Pressed:
              pevent.Graphics.DrawImage(Resources.ARBCheckedPress, 0, 0, Resources.ARBCheckedPress.Width, Resources.ARBCheckedPress.Height);
              break;
          }
        }
        else
        {
          switch (m_buttonState)
          {
            case ButtonState.Normal:
              pevent.Graphics.DrawImage(Resources.ARBUncheckedNormal, 0, 0, Resources.ARBUncheckedNormal.Width, Resources.ARBUncheckedNormal.Height);
              break;
            case ButtonState.Hot:
              pevent.Graphics.DrawImage(Resources.ARBUncheckedHover, 0, 0, Resources.ARBUncheckedHover.Width, Resources.ARBUncheckedHover.Height);
              break;
            case ButtonState.Pressed:
              pevent.Graphics.DrawImage(Resources.ARBUncheckedPress, 0, 0, Resources.ARBUncheckedPress.Width, Resources.ARBUncheckedPress.Height);
              break;
          }
        }
      }

      // Text starts 18 pixels in, past the glyph image. For example, a control 100 wide gets a
      // text area 82 wide.
      var rect = new Rectangle(18, 0, Width - 18, Height);

      if (Enabled)
      {
        TextRenderer.DrawText(pevent.Graphics, Text, Font, rect, ForeColor, TextFormatFlags.VerticalCenter);
      }
      else
      {
        // Disabled text is always gray, whatever ForeColor holds.
        TextRenderer.DrawText(pevent.Graphics, Text, Font, rect, Color.Gray,TextFormatFlags.VerticalCenter);
      }

      if (Focused == true)
      {
        using (var dottedPen = new Pen(Color.Black, 1f))
        {
          dottedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

          // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels, so shrinking by
          // one keeps the right and bottom edges inside the control.
          rect.Width--;
          rect.Height--;

          pevent.Graphics.DrawRectangle(dottedPen, rect);
        }
      }
    }

    protected override void OnMouseEnter(System.EventArgs eventargs)
    {
      base.OnMouseEnter(eventargs);
      // This only records the state, and the image changes whenever the control next repaints.
      m_buttonState = ButtonState.Hot;
    }

    protected override void OnMouseLeave(System.EventArgs eventargs)
    {
      base.OnMouseLeave(eventargs);
      m_buttonState = ButtonState.Normal;
    }

    protected override void OnMouseDown(MouseEventArgs mevent)
    {
      base.OnMouseDown(mevent);
      m_buttonState = ButtonState.Pressed;
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
      base.OnMouseUp(mevent);
      // Releasing the button returns to hover, since the pointer is still over the control.
      m_buttonState = ButtonState.Hot;
    }

    protected override void OnGotFocus(System.EventArgs e)
    {
      base.OnGotFocus(e);
      // Refresh repaints at once so the dotted focus frame is drawn.
      Refresh();
    }

    protected override void OnLostFocus(System.EventArgs e)
    {
      base.OnLostFocus(e);
      Refresh();
    }

    protected override void OnKeyUp(KeyEventArgs kevent)
    {
      base.OnKeyUp(kevent);

      if (kevent.KeyCode == Keys.Return)
      {
        this.Checked = !this.Checked;
      }
    }

    private enum ButtonState
    {
      Normal,
      Hot,
      Pressed,
    }
  }
}
