/*
 * Builds the settings panel for the Stutter effect. The overrides supply its icon and its
 * effect-specific controls: three random-range sliders and two combo boxes. They sit in two rows
 * under the title, and each control is placed 6 pixels from the edge of the one before it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using VelteNex.Data;

using Alto.Properties;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel (typeof (Stutter))]
    public class VelteNexStutterPanel : VelteNexEffectPanelBase
    {
        private IContainer components;

        public VelteNexStutterPanel (RackInstance rackInstance) : base (rackInstance)
        {
            this.InitializeComponent ();
        }

        protected override Image GetIcon ()
        {
            return Resources.VelteNex_Rack_Icon_Stutter;
        }

        protected override Control[] GetSpecificContentControls ()
        {
            AltoVelteNexSliderPanel sliderDutyCycle = GetRandomRangeSlider ("Duty cycle");
            AltoVelteNexSliderPanel sliderRate = GetRandomRangeSlider ("Rate");
            AltoVelteNexSliderPanel sliderDuration = GetRandomRangeSlider ("Duration");
            // Both combo boxes take their width from the Duration slider, so that slider must be
            // created before them.
            VelteNexComboBoxPanel shapesComboBox = GetComboBoxPanel ("Shape", sliderDuration.Width);
            VelteNexComboBoxPanel modesComboBox = GetComboBoxPanel ("Mode", sliderDuration.Width);

            // Mode starts the top row at the title's bottom-left corner. Shape goes 6 pixels to
            // its right: if Mode sits at x with width w, Shape sits at x + w + 6.
            modesComboBox.Location = TitleLabelLeftBottom;
            shapesComboBox.Location = new Point (modesComboBox.Right + 6, modesComboBox.Top);

            // The slider row starts 6 pixels below Mode. Each location reads the Right, Top or
            // Bottom of a control already placed, so these assignments must keep this order.
            sliderDutyCycle.Location = new Point (modesComboBox.Left, modesComboBox.Bottom + 6);
            sliderRate.Location = new Point (sliderDutyCycle.Right + 6, sliderDutyCycle.Top);
            sliderDuration.Location = new Point (sliderRate.Right + 6, sliderRate.Top);

            return new Control[] { sliderDutyCycle, sliderRate, sliderDuration, shapesComboBox, modesComboBox };
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base class
        /// dispose the rest.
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
