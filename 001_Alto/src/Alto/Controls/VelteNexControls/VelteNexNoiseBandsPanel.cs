using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alto.Controls.VelteNexControls.HelperControl;
using VelteNex;
using VelteNex.Data;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Effect-panel control for a noise-bands parameter: the bands are shown as peaks of the
    /// spectral editor (X = frequency, Y = amplitude, width = band width) and every edit raises
    /// UpdateNoiseBandsData so the owner can write them back.
    /// </summary>
    public class VelteNexNoiseBandsPanel : UserControl
    {
        public delegate void VelteNexNoiseBandsModulePanelEventHandler(VelteNexNoiseBandsPanel sender);

        public event VelteNexNoiseBandsModulePanelEventHandler UpdateNoiseBandsData;

        private readonly VelteNexNoiseBandsEditPanel m_editPanel;

        public string ParameterName { get; private set; }

        public PeakData[] Peaks
        {
            get { return m_editPanel.Peaks; }
        }

        public VelteNexNoiseBandsPanel(string parameterName, NoiseBandsParameter parameter)
        {
            ParameterName = parameterName;
            m_editPanel = new VelteNexNoiseBandsEditPanel { Dock = DockStyle.Fill };
            float maximumAngle = m_editPanel.SpectralPanel.MaximumPeakDegreeAngle;
            m_editPanel.SpectralPanel.InitialPeakDegreeAngle = maximumAngle / 4;
            m_editPanel.SpectralPanel.BackColor = VelteNexEffectPanelBase.BACKGROUND_DARK_DARK;
            m_editPanel.FixedPeakColor = Color.FromArgb(215, 93, 103);
            m_editPanel.Peaks = parameter.Bands
                .Select(b => new PeakData(new PointF(b.Frequency, b.Amplitude), b.Bandwidth, b.Bandwidth * maximumAngle))
                .ToArray();
            m_editPanel.UpdatePeaks += (sender, peaks) => UpdateNoiseBandsData?.Invoke(this);

            BackColor = VelteNexEffectPanelBase.BACKGROUND;
            Size = new Size(200, 66);
            Controls.Add(m_editPanel);
        }
    }
}
