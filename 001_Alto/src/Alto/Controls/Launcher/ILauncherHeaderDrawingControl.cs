using System.Drawing;

namespace Alto.Controls.Launcher
{
    /// <summary>
    /// A part of the project launcher headed by an image.
    /// </summary>
    public interface ILauncherHeaderDrawingControl
    {
        Image HeaderImage { get; set; }
    }
}
