/*
 * Builds the formant filter's panel: two 200 px vowel combo boxes and a Morphing slider in one row
 * at the title label's lower-left corner, each placed 6 px to the right of the previous one.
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
    /// フォルマントフィルタのエフェクトパネル
    /// </summary>
    [VelteNexEffectPanel(typeof(Data.FormantFilter))]
    public class VelteNexFormantFilterPanel : VelteNexEffectPanelBase
    {
        #region Fields
        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rackInstance"></param>
        public VelteNexFormantFilterPanel(Data.RackInstance rackInstance)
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
            return Resources.VelteNex_Rack_Icon_FormantFilter;
        }

        protected override Control[] GetSpecificContentControls()
        {
            VelteNexComboBoxPanel vowel1 = this.GetComboBoxPanel("Vowel 1", 200);
            vowel1.Location = this.TitleLabelLeftBottom;

            VelteNexComboBoxPanel vowel2 = this.GetComboBoxPanel("Vowel 2", 200);
            vowel2.Location = new Point(vowel1.Right + 6, vowel1.Top);

            // Both vowel lists use the same 430 px drop-down height.
            vowel1.DropDownHeight = vowel2.DropDownHeight = 430;

            AltoVelteNexSliderPanel slider = this.GetRandomRangeSlider("Morphing");
            // The slider shares vowel1's Top, so all three controls line up in one row.
            slider.Location = new Point(vowel2.Right + 6, vowel1.Top);

            return new Control[]
            {
                vowel1,
                vowel2,
                slider
            };
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container on explicit disposal, before the base cleanup runs.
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
            // VelteNexFormantFilterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "VelteNexFormantFilterPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
