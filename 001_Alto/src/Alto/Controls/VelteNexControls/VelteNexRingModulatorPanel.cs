/*
 * Effect panel for a ring modulator rack, showing a Shape drop-down followed by Depth and Rate
 * sliders in a single row.
 */
using VelteNex.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Alto.Controls.VelteNexControls 
{
    [VelteNexEffectPanel(typeof(RingModulator))]
    public partial class VelteNexRingModulatorPanel : VelteNexEffectPanelBase
    {
        public VelteNexRingModulatorPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }
        
        protected override Image GetIcon()
        {
            return Properties.Resources.VelteNex_Rack_Icon_RingModular;
        }

        protected override Control[] GetSpecificContentControls()
        {
            VelteNexComboBoxPanel shapeList = this.GetComboBoxPanel("Shape", 120);
            shapeList.Location = this.TitleLabelLeftBottom;
            // The list is widened to 200 after it is created, and its drop-down is held to 110
            // pixels tall.
            shapeList.DropDownHeight = 110;
            shapeList.Width = 200;

            AltoVelteNexSliderPanel depthSlider = this.GetRandomRangeSlider("Depth");
            // Copying Location first gives the slider the same Top as the list. Left is then moved
            // 6 pixels past the list's right edge, and the rate slider repeats this after depth.
            depthSlider.Location = shapeList.Location;
            depthSlider.Left = shapeList.Right + 6;
            AltoVelteNexSliderPanel rateSlider = this.GetRandomRangeSlider("Rate");
            rateSlider.Location = depthSlider.Location;
            rateSlider.Left = depthSlider.Right + 6;


            return new Control[] { shapeList, depthSlider, rateSlider };
        }
    }
}
