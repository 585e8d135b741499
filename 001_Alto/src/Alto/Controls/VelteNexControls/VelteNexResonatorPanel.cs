/*
 * Effect panel for a resonator rack. It lays out a noise-bands editor and four random-range
 * sliders, and it keeps the Resonances parameter's band list in step with the peaks drawn in the
 * editor.
 */
using VelteNex.Data;
using VelteNex.DSP;
using System.Windows.Forms;
using System.Drawing;

namespace Alto.Controls.VelteNexControls
{
    [VelteNexEffectPanel(typeof(VelteNex.Data.Resonator))]
    public partial class VelteNexResonatorPanel : VelteNexEffectPanelBase
    {
        public VelteNexResonatorPanel(RackInstance rackInstance)
            : base(rackInstance)
        {
            this.InitializeComponent();
        }

        protected override Image GetIcon()
        {
            return Properties.Resources.VelteNex_Rack_Icon_Resonator;
        }

        protected override Control[] GetSpecificContentControls()
        {
            VelteNexNoiseBandsPanel spectralPanel = this.GetNoiseBandsPanel("Resonances");
            AltoVelteNexSliderPanel pitchSlider = this.GetRandomRangeSlider("Base pitch");
            AltoVelteNexSliderPanel spreadSlider = this.GetRandomRangeSlider("Spread");
            AltoVelteNexSliderPanel feedbackSlider = this.GetRandomRangeSlider("Feedback");
            AltoVelteNexSliderPanel mixSlider = this.GetRandomRangeSlider("Dry/Wet Mix");

            // The bands editor sits under the title. Pitch and spread form a row to its right, and
            // feedback and mix form a second row below pitch, with 6 pixels between neighbours.
            spectralPanel.Location = this.TitleLabelLeftBottom;
            pitchSlider.Left = spectralPanel.Right + 6;
            pitchSlider.Top = spectralPanel.Top;
            spreadSlider.Left = pitchSlider.Right + 6;
            spreadSlider.Top = pitchSlider.Top;
            feedbackSlider.Top = pitchSlider.Bottom + 6;
            feedbackSlider.Left = pitchSlider.Left;
            mixSlider.Left = feedbackSlider.Right + 6;
            mixSlider.Top = feedbackSlider.Top;

            // The handler is attached here because the editor is created in this method, so each
            // new panel gets its own subscription.
            spectralPanel.UpdateNoiseBandsData += new VelteNexNoiseBandsPanel.VelteNexNoiseBandsModulePanelEventHandler(SpectralPanel_UpdateNoiseBandsData);

            return new Control[] { spectralPanel, pitchSlider, spreadSlider, feedbackSlider, mixSlider };
        }

        private void SpectralPanel_UpdateNoiseBandsData(VelteNexNoiseBandsPanel sender)
        {
            // Rebuilds the band list from scratch, so removed peaks disappear. Each peak becomes
            // one NoiseBand from its X position, width and Y position, in that order; with no
            // peaks the list ends empty.
            var param = (NoiseBandsParameter)this.RackInstance.Rack.Parameters["Resonances"];
            param.Bands.Clear();
            foreach (var peak in sender.Peaks)
            {
                param.Bands.Add(new NoiseBand(peak.Position.X, peak.Width, peak.Position.Y));
            }
        }
    }
}
