/*
 * Lays out the delay effect's controls under the panel title: Time, Feedback and a Dry/Wet Mix
 * slider in one row, then a Trim point combo box below Time. The mix value is shown as a dry/wet
 * pair.
 */
using System.Windows.Forms;
using Alto.Properties;
using VelteNex.Data;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(Delay))]
    public partial class VelteNexDelayPanel : VelteNexEffectPanelBase
    {
        public VelteNexDelayPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Delay;
        }

        protected override Control[] GetSpecificContentControls()
        {
            var paramTime = GetRandomRangeSlider("Time");
            paramTime.Location = TitleLabelLeftBottom;

            var paramFeedback = GetRandomRangeSlider("Feedback");
            // Each slider starts at the title's bottom-left corner and is then moved right, so the
            // whole row shares the same Top.
            paramFeedback.Location = TitleLabelLeftBottom;
            paramFeedback.Left = paramTime.Right + 6;

            var textMix = GetRandomRangeSlider("Dry/Wet Mix");
            textMix.Location = TitleLabelLeftBottom;
            textMix.Left = paramFeedback.Right + 6;
            textMix.Unit = string.Empty;
            textMix.GetDisplayValue += sliderMix_GetDisplayValue;
            // The slider starts at the rack's current "Dry/Wet Mix" value, which is set only after
            // the display handler is attached.
            textMix.SetRealValue((float)RackInstance.Rack.Parameters["Dry/Wet Mix"].Value);

            var control = GetComboBoxPanel("Trim point", paramTime.Width);
            control.Location = TitleLabelLeftBottom;
            // The combo uses the slider's width and sits 6 pixels below Time; its bottom margin
            // grows by 2 pixels.
            control.Top = paramTime.Bottom + 6;
            control.Margin += new Padding(0, 0, 0, 2);

            return new Control[] { paramTime, paramFeedback, textMix, control };
        }

        private string sliderMix_GetDisplayValue(AltoVelteNexSliderPanel sender, float value)
        {
            // The value is truncated and shown as dry then wet: 25 gives "75 / 25" and 25.8 gives
            // "75 / 25" as well.
            var intValue = (int)value;
            return (100 - intValue).ToString() + " / " + intValue.ToString();
        }
    }
}
