/*
 * Builds the settings panel for the Tube effect from its icon and five random-range sliders. The
 * sliders sit in two rows under the title, 6 pixels apart. The Dry/Wet Mix slider gets extra
 * setup: its unit is cleared and a display handler is attached, so it shows both dry and wet
 * amounts. Its value is then set from the rack parameter of the same name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using VelteNex.Data;

using Alto.Properties;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel (typeof (Tube))]
    public class VelteNexTubePanel : VelteNexEffectPanelBase
    {
        private IContainer components;

        public VelteNexTubePanel (RackInstance rackInstance) : base (rackInstance)
        {
            this.InitializeComponent ();
        }

        protected override Image GetIcon ()
        {
            return Resources.VelteNex_Rack_Icon_Tube;
        }

        protected override Control[] GetSpecificContentControls ()
        {
            AltoVelteNexSliderPanel sliderLength = GetRandomRangeSlider ("Length");
            AltoVelteNexSliderPanel sliderLowpass = GetRandomRangeSlider ("Lowpass");
            AltoVelteNexSliderPanel sliderDamping = GetRandomRangeSlider ("Damping");
            AltoVelteNexSliderPanel sliderDispersion = GetRandomRangeSlider ("Dispersion");
            AltoVelteNexSliderPanel sliderDryWetMix = GetRandomRangeSlider ("Dry/Wet Mix");

            // The top row holds Length, Lowpass and Damping, each placed from its left neighbour's
            // Right. The second row starts 6 pixels under Length, so Length must be placed first.
            sliderLength.Location = TitleLabelLeftBottom;
            sliderLowpass.Location = new Point (sliderLength.Right + 6, sliderLength.Top);
            sliderDamping.Location = new Point (sliderLowpass.Right + 6, sliderLowpass.Top);
            sliderDispersion.Location = new Point (sliderLength.Left, sliderLength.Bottom + 6);
            sliderDryWetMix.Location = new Point (sliderDispersion.Right + 6, sliderDispersion.Top);
            // The unit is cleared because the display handler builds the whole label text itself.
            sliderDryWetMix.Unit = string.Empty;
            sliderDryWetMix.GetDisplayValue += SliderWetDryMix_GetDisplayValue;
            // Loads the current mix from the rack's "Dry/Wet Mix" parameter. The cast throws
            // InvalidCastException if that parameter is not a NumberParameter.
            sliderDryWetMix.SetRealValue (((NumberParameter)RackInstance.Rack.Parameters["Dry/Wet Mix"]).GetFloat ());

            return new Control[] { sliderLength, sliderLowpass, sliderDamping, sliderDispersion, sliderDryWetMix };
        }
        
        /// <summary>
        /// Treats the slider value, truncated to an integer, as the wet share and 100 minus it as
        /// the dry share. For example, 30.7 gives wet 30 and dry 70, shown as "70 / 30".
        /// </summary>
        private string SliderWetDryMix_GetDisplayValue (AltoVelteNexSliderPanel sender, float value)
        {
            var wetVal = (int)value;
            var dryVal = 100 - wetVal;

            return dryVal.ToString () + " / " + wetVal.ToString ();
        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then always defers to the
        /// base class.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }

            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
