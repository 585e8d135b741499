/*
 * Builds the flanger's parameter panel: seven sliders and one combo box in three rows with 6 px
 * gaps, starting at the title label's lower-left corner. The Dry/Wet Mix slider gets a custom
 * display formatter that shows the dry and wet shares together.
 */
using Alto.Properties;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelteNex;

namespace Alto.Controls.VelteNexControls
{
    using Data = VelteNex.Data;
    /// <summary>
    /// フランジャーのエフェクトパネル
    /// </summary>
    [VelteNexEffectPanel(typeof(Data.Flanger))]
    public class VelteNexFlangerPanel : VelteNexEffectPanelBase
    {
        #region Fields
        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackInstance"></param>
        public VelteNexFlangerPanel(Data.RackInstance rackInstance)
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
            return Properties.Resources.VelteNex_Rack_Icon_Flanger;
        }

        protected override Control[] GetSpecificContentControls()
        {
            AltoVelteNexSliderPanel sliderInputHighpass = this.GetRandomRangeSlider("Input Highpass");
            sliderInputHighpass.Location = this.TitleLabelLeftBottom;

            AltoVelteNexSliderPanel sliderVoices = this.GetRandomRangeSlider("Voices");
            // Copying Location first takes the row's Top; Left is then moved to the previous
            // control's right edge plus 6 px.
            sliderVoices.Location = sliderInputHighpass.Location;
            sliderVoices.Left = sliderInputHighpass.Right + 6;

            AltoVelteNexSliderPanel sliderDelay = this.GetRandomRangeSlider("Delay");
            sliderDelay.Location = sliderVoices.Location;
            sliderDelay.Left = sliderVoices.Right + 6;

            AltoVelteNexSliderPanel sliderLFORate = this.GetRandomRangeSlider("LFO Rate");
            sliderLFORate.Location = sliderVoices.Location;
            // Second row: LFO Rate sits under Voices, 6 px below it.
            sliderLFORate.Top = sliderVoices.Bottom + 6;

            // The combo box takes the LFO Rate slider's width and height, so it lines up in the
            // second row under Input Highpass, beside LFO Rate.
            VelteNexComboBoxPanel comboLFOShape = this.GetComboBoxPanel("LFO Shape", sliderLFORate.Width);
            comboLFOShape.Location = sliderInputHighpass.Location;
            comboLFOShape.Top = sliderInputHighpass.Bottom + 6;
            comboLFOShape.Height = sliderLFORate.Height;

            // Third row: Depth goes under the combo box, with Feedback and Dry/Wet Mix to its
            // right.
            AltoVelteNexSliderPanel sliderDepth = this.GetRandomRangeSlider("Depth");
            sliderDepth.Location = comboLFOShape.Location;
            sliderDepth.Top = comboLFOShape.Bottom + 6;

            AltoVelteNexSliderPanel sliderFeedback = this.GetRandomRangeSlider("Feedback");
            sliderFeedback.Location = sliderDepth.Location;
            sliderFeedback.Left = sliderDepth.Right + 6;

            var sliderDryWetMix = this.GetRandomRangeSlider("Dry/Wet Mix");
            sliderDryWetMix.Location = sliderFeedback.Location;
            sliderDryWetMix.Left = sliderFeedback.Right + 6;
            // The unit is cleared because the formatter below returns the whole display text.
            sliderDryWetMix.Unit = string.Empty;
            sliderDryWetMix.GetDisplayValue += this.SliderWetDryMix_GetDisplayValue;
            // The slider is set from the stored "Dry/Wet Mix" parameter after the formatter is
            // attached. The value is cast straight to float, so it must be boxed as a float.
            sliderDryWetMix.SetRealValue((float)this.RackInstance.Rack.Parameters["Dry/Wet Mix"].Value);
            return (new List<Control>()
            {
                sliderInputHighpass,
                sliderVoices,
                sliderDelay,
                comboLFOShape,
                sliderLFORate,
                sliderDepth,
                sliderFeedback,
                sliderDryWetMix,
            }).ToArray();
        }

        /// <summary>
        /// Treats value as the wet percentage and returns "dry / wet". The int cast truncates the
        /// fraction, so 30.7 gives "70 / 30"; 0 gives "100 / 0" and 100 gives "0 / 100".
        /// </summary>
        private string SliderWetDryMix_GetDisplayValue(AltoVelteNexSliderPanel sender, float value)
        {
            int dry = (int)value;
            int wet = dry;
            dry = 100 - dry;
            string text = dry.ToString() + " / " + wet.ToString();
            return text;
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
            // VelteNexFlangerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexFlangerPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
