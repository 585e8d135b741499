/*
 * Supplies the Degrader effect's panel content: the Degrader rack icon from the application
 * resources and two random-range sliders, "Quantification" and "Decimation", laid out side by side
 * below the title label. The attribute links this panel to the Degrader effect type.
 */
using Alto.Properties;
using System.ComponentModel;
using System.Windows.Forms;
using VelteNex.Data;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Control panel for the VelteNex Degrader effect Rack
    /// </summary>
    [VelteNexEffectPanel(typeof(Degrader))]
    public class VelteNexDegraderPanel : VelteNexEffectPanelBase
    {
        private IContainer components;

        public VelteNexDegraderPanel(RackInstance rackInstance) : base(rackInstance)
        {
            InitializeComponent();
        }

        protected override System.Drawing.Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Degredar;
        }

        protected override Control[] GetSpecificContentControls()
        {
            var sliderQuantification = GetRandomRangeSlider("Quantification");
            sliderQuantification.Location = TitleLabelLeftBottom;

            var sliderDecimation = GetRandomRangeSlider("Decimation");
            // Copying the location first gives both sliders the same top. Then only the left edge
            // moves, to 6 px past the first slider's right edge.
            sliderDecimation.Location = sliderQuantification.Location;
            sliderDecimation.Left = sliderQuantification.Right + 6;

            return new Control[] { sliderQuantification, sliderDecimation };
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexDegraderPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
