/*
 * Constructs the bitmap-drawn button, creating the component container that Dispose later
 * releases.
 */
namespace Alto.Controls {
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class AltoBorderingButton : Button {

        public AltoBorderingButton() {
            InitializeComponent();
        }
    }
}
