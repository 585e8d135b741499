/*
 * Shows the clipper effect's one Threshold slider, placed directly under the panel title, with the
 * clipper icon.
 */
using System.Windows.Forms;
using Alto.Properties;
using VelteNex.Data;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(Clipper))]
    public partial class VelteNexClipperPanel : VelteNexEffectPanelBase
    {
        public VelteNexClipperPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Clipper;
        }

        protected override Control[] GetSpecificContentControls()
        {
            // The returned array holds only this slider, so it is the panel's entire specific
            // content.
            var textThreshold = GetRandomRangeSlider("Threshold");
            textThreshold.Location = TitleLabelLeftBottom;

            return new Control[] { textThreshold };
        }
    }
}
