/*
 * A PictureBox subclass whose empty constructor adds no behavior of its own.
 */
using System.Windows.Forms;

namespace Alto.Controls
{
  public class AltoPictureBox : PictureBox
  {
    public AltoPictureBox()
    {                     
    }
  }
}
