/*
 * Lays out the comb filter's controls under the panel title: the Type combo box alone on the first
 * row, then Delay, Feedback and Damping sliders side by side below it. All the controls are
 * created first and positioned afterwards, because each position is derived from a neighbour's
 * bounds.
 */
using System.Windows.Forms;
using Alto.Properties;
using VelteNex.Data;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(CombFilter))]
    public partial class VelteNexCombFilterPanel : VelteNexEffectPanelBase
    {
        public VelteNexCombFilterPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_CombFilter;
        }

        protected override Control[] GetSpecificContentControls()
        {
            var paramFeedback = GetRandomRangeSlider("Feedback");
            var combFilterType = GetComboBoxPanel("Type", paramFeedback.Width);
            var paramDamping = GetRandomRangeSlider("Damping");
            var paramDelay = GetRandomRangeSlider("Delay");

            // Gives the combo the exact size of a slider, so its Bottom sets where the second row
            // starts.
            combFilterType.Size = paramFeedback.Size;

            combFilterType.Location = TitleLabelLeftBottom;

            // Row two: Delay sits 6 pixels under the combo, and each following slider starts 6
            // pixels right of the previous one's Right edge.
            paramDelay.Location = new Point(combFilterType.Left, combFilterType.Bottom + 6);
            paramFeedback.Location = new Point(paramDelay.Right + 6, paramDelay.Top);
            paramDamping.Location = new Point(paramFeedback.Right + 6, paramFeedback.Top);

            // The order of this array differs from the on-screen order.
            return new Control[] { paramFeedback, combFilterType, paramDamping, paramDelay  };
        }
    }
}
