/*
 * Lays out the chorus effect's controls under the panel title in two rows with 6-pixel gaps:
 * Voices, Delay and an LFO Shape combo box, then LFO Rate, Depth and a Dry/Wet Mix slider shown as
 * a dry/wet pair.
 */
using System.Windows.Forms;
using Alto.Properties;
using System.Collections.Generic;
using VelteNex.Data;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(Chorus))]
    public partial class VelteNexChorusPanel : VelteNexEffectPanelBase
    {
        public VelteNexChorusPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Chorus;
        }

        protected override Control[] GetSpecificContentControls()
        {
            var paramVoices = GetRandomRangeSlider("Voices");
            paramVoices.Location = TitleLabelLeftBottom;

            var paramDelay = GetRandomRangeSlider("Delay");
            paramDelay.Location = paramVoices.Location;
            paramDelay.Left = paramVoices.Right + 6;

            // The combo takes the Voices slider's width here and its height below, so it fits as
            // the third cell of the first row.
            var combo = GetComboBoxPanel("LFO Shape", paramVoices.Width);
            combo.Location = paramDelay.Location;
            combo.Left = paramDelay.Right + 6;
            combo.Height = paramVoices.Height;

            var paramRate = GetRandomRangeSlider("LFO Rate");
            paramRate.Location = paramVoices.Location;
            // Copies the Voices position and moves only Top, which starts the second row 6 pixels
            // under the first.
            paramRate.Top = paramVoices.Bottom + 6;

            var paramDepth = GetRandomRangeSlider("Depth");
            paramDepth.Location = paramRate.Location;
            paramDepth.Left = paramRate.Right + 6;

            var textMix = GetRandomRangeSlider("Dry/Wet Mix");
            textMix.Location = paramDepth.Location;
            textMix.Left = paramDepth.Right + 6;
            textMix.Unit = string.Empty;
            textMix.GetDisplayValue += SliderWetDryMix_GetDisplayValue;
            // Seeds the mix slider from the rack's current "Dry/Wet Mix" value after the display
            // handler is attached.
            textMix.SetRealValue((float)RackInstance.Rack.Parameters["Dry/Wet Mix"].Value);

            return new List<Control> { paramVoices, paramDelay, combo, paramRate, paramDepth, textMix }.ToArray();
        }

        private string SliderWetDryMix_GetDisplayValue(AltoVelteNexSliderPanel sender, float value)
        {
            // Truncates the value and shows dry before wet, so 30 gives "70 / 30" and 29.9 gives
            // "71 / 29".
            var intValue = (int)value;
            return (100 - intValue).ToString() + " / " + intValue.ToString();
        }
    }
}
