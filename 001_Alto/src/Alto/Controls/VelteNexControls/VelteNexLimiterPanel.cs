/*
 * Builds the limiter's panel with five sliders in two rows, starting at the title label's
 * lower-left corner with 6 px gaps. Lookahead, Release and Ceiling run across the top row, and
 * Input gain and Output gain sit below.
 */
using Alto.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelteNex;

namespace Alto.Controls.VelteNexControls
{
    using Data = VelteNex.Data;
    /// <summary>
    /// リミッターのエフェクトパネル
    /// </summary>
    [VelteNexEffectPanel(typeof(Data.Limiter))]
    public class VelteNexLimiterPanel : VelteNexEffectPanelBase
    {
        #region Fields
        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackInstance"></param>
        public VelteNexLimiterPanel(Data.RackInstance rackInstance)
            : base(rackInstance)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// アイコンを取得する
        /// </summary>
        /// <returns></returns>
        protected override Image GetIcon()
        {
            return Resources.VelteNex_Rack_Icon_Limiter;
        }

        protected override Control[] GetSpecificContentControls()
        {
            AltoVelteNexSliderPanel slider_Lookahead = this.GetRandomRangeSlider("Lookahead");
            AltoVelteNexSliderPanel slider_Release = this.GetRandomRangeSlider("Release");
            AltoVelteNexSliderPanel slider_Ceiling = this.GetRandomRangeSlider("Ceiling");
            AltoVelteNexSliderPanel slider_InputGain = this.GetRandomRangeSlider("Input gain");
            AltoVelteNexSliderPanel slider_OutputGain = this.GetRandomRangeSlider("Output gain");

            // Each placement below reads the Right or Bottom of a slider that has already been
            // placed, so the order of these Location lines matters.
            slider_Lookahead.Location = this.TitleLabelLeftBottom;
            slider_Release.Location = new Point(slider_Lookahead.Right + 6, slider_Lookahead.Top);
            slider_Ceiling.Location = new Point(slider_Release.Right + 6, slider_Release.Top);

            // The second row starts under Lookahead, and its Top is Lookahead's Bottom plus 6.
            // Output gain then follows 6 px to the right of Input gain.
            slider_InputGain.Location = new Point(slider_Lookahead.Left, slider_Lookahead.Bottom + 6);
            slider_OutputGain.Location = new Point(slider_InputGain.Right + 6, slider_InputGain.Top);

            return new Control[]
            {
                slider_Lookahead,
                slider_Release,
                slider_Ceiling,
                slider_InputGain,
                slider_OutputGain
            };
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then always defers to the
            // base class.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: DPI scaling against a 96 dpi baseline, with layout suspended while the
        /// settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VelteNexLimiterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexLimiterPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
