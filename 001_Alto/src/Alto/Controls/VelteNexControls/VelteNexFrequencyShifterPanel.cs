/*
 * Builds the frequency shifter's panel, which holds only the "Frequency Shift" slider from the
 * base helper GetRandomRangeSlider, placed at the title label's lower-left corner.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alto.Properties;
using VelteNex;

namespace Alto.Controls.VelteNexControls
{
    using Data = VelteNex.Data;
    /// <summary>
    /// フリカンシーシフターのエフェクトパネル
    /// </summary>
    [VelteNexEffectPanel(typeof(Data.FrequencyShifter))]
    public class VelteNexFrequencyShifterPanel : VelteNexEffectPanelBase
    {
        #region Fields
        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackInstance"></param>
        public VelteNexFrequencyShifterPanel(Data.RackInstance rackInstance)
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
            return Resources.VelteNex_Rack_Icon_FrequencyShifter;
        }

        protected override Control[] GetSpecificContentControls()
        {
            // Placing the slider is the only layout done here; it is returned as a one-element
            // array.
            AltoVelteNexSliderPanel slider = this.GetRandomRangeSlider("Frequency Shift");
            slider.Location = this.TitleLabelLeftBottom;

            return new Control[]
            {
                slider
            };
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal the designer container is released first, then the base class
            // finishes cleanup.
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
            // VelteNexFrequencyShifterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexFrequencyShifterPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
